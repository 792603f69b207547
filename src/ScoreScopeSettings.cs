/*
 * Serializable labels for the daily and all-time scopes, defaulting to Daily and Global.
 */
using System;

[Serializable]
public class ScoreScopeSettings
{
    public string dailyName;
    public string allTimeName;

    public ScoreScopeSettings()
    {
        dailyName = "Daily";
        allTimeName = "Global";
    }
}
