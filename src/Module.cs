/*
 * Serializable on/off flags named for status, scores, user score, send score, difficulty switch
 * and scope switch; the constructor turns all six on.
 */
using System;

[Serializable]
public class Module
{
    public bool showStatus;
    public bool showScores;
    public bool showUserScore;
    public bool showSendScore;
    public bool showDifficultySwitch;
    public bool showScopeSwitch;

    public Module()
    {
        showStatus = true;
        showScores = true;
        showUserScore = true;
        showSendScore = true;
        showDifficultySwitch = true;
        showScopeSwitch = true;
    }
}
