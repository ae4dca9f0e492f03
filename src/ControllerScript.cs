using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// scene loading and team list shared by the menus
/// </summary>
public class ControllerScript : MonoBehaviour
{
    public static string winningTeam = string.Empty;
    public static int team1;

    public static void LoadMainMenuScene()
    {
        SceneManager.LoadScene("MainMenu");
    }

    /// <summary>
    /// team names, index 0 is unused so callers draw from index 1
    /// </summary>
    public static string[] getArrayOfTeams()
    {
        string[] teams = new string[GameConstants.TOTAL_NUMBER_OF_TEAMS + 1];
        teams[0] = string.Empty;
        for (int i = 1; i < teams.Length; i++)
            teams[i] = "Team " + i;
        return teams;
    }
}
