// Stand-in for the fighting engine (UFE): its configuration of characters, the game mode, and the
// calls that start a fight or the story mode. It runs no fight; the host ends one with FightOver.
using UnityEngine;

namespace UFEHelper { }

public enum GameMode { VersusMode, KnockoutMode, MapMode, StoryMode }

public class CharacterInfoEditor
{
    public class CharacterInfo
    {
        public string characterName;
        public int lifePoints;
        public int maxGaugePoints;
        public GameObject characterPrefab;
    }
}

public class UFEConfig
{
    public CharacterInfoEditor.CharacterInfo[] characters;
    public CharacterInfoEditor.CharacterInfo player1Character;
    public CharacterInfoEditor.CharacterInfo player2Character;
}

public class UFE
{
    public delegate void GameEndHandler(CharacterInfoEditor.CharacterInfo winner, CharacterInfoEditor.CharacterInfo loser);

    public static event GameEndHandler OnGameEnd;
    public static GameMode gameMode;
    public static UFEConfig config = new UFEConfig();

    public static void StartStoryModeOpeningScreen()
    {
        Debug.Log("UFE: story mode opening screen");
    }

    public static void StartGame()
    {
        Debug.Log("UFE: fight " + config.player1Character.characterName + " vs " + config.player2Character.characterName);
    }

    /// <summary>Called by the host when a fight is over.</summary>
    public static void FightOver(CharacterInfoEditor.CharacterInfo winner, CharacterInfoEditor.CharacterInfo loser)
    {
        if (OnGameEnd != null)
            OnGameEnd(winner, loser);
    }
}
