/*
 * Serializable set of names for one difficulty mode, all three defaulting to Easy.
 */
using System;

[Serializable]
public class Mode
{
    public string displayName;
    public string playerPrefsName;
    public string databaseName;

    public Mode()
    {
        displayName = "Easy";
        playerPrefsName = "Easy";
        databaseName = "Easy";
    }
}
