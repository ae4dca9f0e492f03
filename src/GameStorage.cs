/*
 * Saves three World Cup team lists to PlayerPrefs and loads them back into the matching
 * GameConstants lists, pairing each save key with a load key.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// stores the World Cup team lists in PlayerPrefs, one key per team and a count per list
/// </summary>
public class GameStorage
{
    public static void wcSave(ArrayList teams)
    {
        saveTeams("wcPlayingTeams", teams);
    }

    public static void wcS4Save(ArrayList teams)
    {
        saveTeams("wcSFTeams", teams);
    }

    public static void wcFinalSave(ArrayList teams)
    {
        saveTeams("wcFinalTeams", teams);
    }

    public static void wcLoad()
    {
        loadTeams("wcPlayingTeams", GameConstants.wcPlayingTeams);
    }

    public static void wcSFLoad()
    {
        loadTeams("wcSFTeams", GameConstants.wcSFTeams);
    }

    public static void wcFinalLoad()
    {
        loadTeams("wcFinalTeams", GameConstants.wcFinalTeams);
    }

    static void saveTeams(string key, ArrayList teams)
    {
        // Key wcSFTeams stores wcSFTeamsCount, then wcSFTeams0, wcSFTeams1 and so on, each element
        // as its ToString text.
        PlayerPrefs.SetInt(key + "Count", teams.Count);
        for (int i = 0; i < teams.Count; i++)
            PlayerPrefs.SetString(key + i, teams[i].ToString());
    }

    static void loadTeams(string key, ArrayList teams)
    {
        // A missing count gives 0, so nothing loads. Loaded names are appended without clearing
        // the list, so loading twice doubles it.
        int count = PlayerPrefs.GetInt(key + "Count", 0);
        for (int i = 0; i < count; i++)
            teams.Add(PlayerPrefs.GetString(key + i, string.Empty));
    }
}
