/*
 * Links the game's menus to UFE. Awake publishes the instance and subscribes to OnGameEnd, and
 * OnDestroy removes that subscription. Start records the main camera so that
 * setCameraToInitialPosition can restore it. Opponent browsing cycles enemyIndex and swaps the
 * preview tagged Player2, and selectEnemy copies that choice into UFE.config before a fight.
 */
using UnityEngine;

/// <summary>
/// the game's link to the engine: the fighters in the scene, the opponent and the fight's result
/// </summary>
public class UFEBridgeScript : MonoBehaviour
{
    public enum MenuState { VERSUS_MENU }

    /// <summary>
    /// Set in Awake, so it points at the most recently woken bridge.
    /// </summary>
    public static UFEBridgeScript instance;
    public static MenuState state;
    public GameObject HeaderMenu;
    public int enemyIndex = 1;
    public string enemyName;
    public string winnerName;
    public string looserName;

    // opponents are 1 to 10, from 11 on the fighters are the player's
    const int totalEnemies = 10;
    Vector3 camInitPosition;
    float camInitFieldOfView;
    float camInitNearClipPlane;

    void Awake()
    {
        instance = this;
        UFE.OnGameEnd += onGameEnd;
    }

    void Start()
    {
        // Needs an active object tagged MainCamera with a Camera component when Start runs. A
        // restore made before Start would apply zero values.
        Camera mainCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
        camInitPosition = mainCamera.transform.position;
        camInitFieldOfView = mainCamera.fieldOfView;
        camInitNearClipPlane = mainCamera.nearClipPlane;
    }

    void OnDestroy()
    {
        UFE.OnGameEnd -= onGameEnd;
    }

    public void setCameraToInitialPosition()
    {
        Camera mainCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
        mainCamera.transform.position = camInitPosition;
        mainCamera.fieldOfView = camInitFieldOfView;
        mainCamera.nearClipPlane = camInitNearClipPlane;
    }

    public void selectMyPlayer()
    {
        UFE.config.player1Character = UFE.config.characters[GameConstants.getCurrentPlayer()];
        GameObject player = Instantiate(UFE.config.player1Character.characterPrefab) as GameObject;
        player.tag = "Player1";
    }

    public void InstantiateEnemy()
    {
        // Removing the old preview first keeps a single preview on screen while browsing.
        Destroy(GameObject.FindGameObjectWithTag("Player2"));
        enemyName = UFE.config.characters[enemyIndex].characterName;
        GameObject enemy = Instantiate(UFE.config.characters[enemyIndex].characterPrefab) as GameObject;
        enemy.tag = "Player2";
    }

    public void enemyChangeIndexUp()
    {
        // Wraps forward through 1 to 10: 3 gives 4, and 10 gives 10 % 10 + 1 = 1.
        enemyIndex = enemyIndex % totalEnemies + 1;
        InstantiateEnemy();
    }

    public void enemyChangeIndexDown()
    {
        // Wraps back: 5 gives (5 + 8) % 10 + 1 = 4, and 1 gives 9 % 10 + 1 = 10.
        enemyIndex = (enemyIndex + totalEnemies - 2) % totalEnemies + 1;
        InstantiateEnemy();
    }

    public void selectEnemy()
    {
        UFE.config.player2Character = UFE.config.characters[enemyIndex];
    }

    public void fightMenuCalled()
    {
        UFE.StartGame();
    }

    public void mainMenuCalled()
    {
        MenuManager.state = MenuManager.MenuState.MAIN_MENU;
        HeaderMenu.SetActive(true);
        Instantiate(Resources.Load("Menus/MainMenu"));
    }

    public void GoToKnockoutModeScreen()
    {
        HeaderMenu.SetActive(true);
        Instantiate(Resources.Load("Menus/KnockoutModeMenu"));
    }

    public void GoToMapModeScreen()
    {
        HeaderMenu.SetActive(true);
        Instantiate(Resources.Load("Menus/MapModeMenu"));
    }

    /// <summary>
    /// a knockout win stores the next opponent as the next match, then the knockout result opens
    /// </summary>
    void onGameEnd(CharacterInfoEditor.CharacterInfo winner, CharacterInfoEditor.CharacterInfo loser)
    {
        winnerName = winner.characterName;
        looserName = loser.characterName;
        if (UFE.gameMode == GameMode.KnockoutMode)
        {
            // Compares references, so only the selected player1Character counts as a win; beating
            // opponent 3 stores match 4. The knockout menu opens after a loss as well.
            if (winner == UFE.config.player1Character)
                UFEGameConstants.setKnockoutMatchNumber(enemyIndex + 1);
            Instantiate(Resources.Load("SubMenus/KnockoutMenu"));
        }
    }
}
