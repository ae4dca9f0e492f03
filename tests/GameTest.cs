using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps its state in statics and PlayerPrefs, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty state: no saved values, an empty scene.</summary>
public abstract class GameTest : IDisposable
{
    readonly TextWriter consoleOut = Console.Out;
    protected readonly StringWriter log = new StringWriter();

    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        UnityHost.Reset();
        GameConstants.suddenDeathMatchNumber = 1;
        GameConstants.isSuddenMatchWinner = 0;
        GameConstants.wcQuitAndResetStaticVariables();
        GameConstants.clearAllValues();
        UFE.gameMode = GameMode.VersusMode;
        MenuManager.state = MenuManager.MenuState.MAIN_MENU;
        UnityEngine.SceneManagement.SceneManager.loadedSceneName = null;
        Console.SetOut(log);
    }

    public void Dispose()
    {
        Console.SetOut(consoleOut);
    }
}
