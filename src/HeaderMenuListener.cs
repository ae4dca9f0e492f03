using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// header menu handler ,manage all easily accessiable UI buttons
/// </summary>

public class HeaderMenuListener : MonoBehaviour {
    public Text coinsLabel;
    public Text playerName;
    public GameObject homeButton;
    public GameObject settingButton;
    // Use this for initialization
    void Start () {
        // get selected team
		GameConstants.loadMySelectedTeam();
		// Runs after loadMySelectedTeam so the copied team is the one just loaded.
		ControllerScript.team1 = GameConstants.mySelectedTeam; // load my selected team
		updateCoins();
        coinsLabel.text = "" + GameConstants.getCoins();
		playerName.text = GameConstants.getPlayerName();
		Debug.Log("11///////////////  " + GameConstants.getPlayerName ());
		// The current player's UFE character takes the display name, so fights show the player's
		// own name.
		UFE.config.characters [GameConstants.getCurrentPlayer ()].characterName = playerName.text;
		// Same key that UserProfileData.okBtnClicked rewrites after a name change.
		PlayerPrefs.SetString ("tempPlayerName", playerName.text);
	
	}

    	
	// Update is called once per frame
	void Update () {
	}

    /// <summary>
    /// update coins in the header menu
    /// </summary>

    public void updateCoins()
    {
        // Label grows from zero scale over 0.6s. ignoretimescale keeps the tween running while
        // Time.timeScale is 0.
        iTween.ScaleFrom(coinsLabel.gameObject,iTween.Hash("x",0,"y",0,"z",0,"Time",0.6f,"ignoretimescale",true,"EaseType","easeOutBounce"));
		// Starts 0.05s later and ends at unit scale, so the label is not left shrunk.
		iTween.ScaleTo(coinsLabel.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "Time", 0.2f, "ignoretimescale",true,"EaseType","easeOutBounce", "delay", 0.05f));
        coinsLabel.text = "" + GameConstants.getCoins();
		playerName.text = GameConstants.getPlayerName ();
		UFE.config.characters [GameConstants.getCurrentPlayer ()].characterName = playerName.text;

    }
    ///<summary>
    /// show settings button menu
    /// </summary>

    public void settingsButtonClicked()
    {
        Instantiate(Resources.Load("SubMenus/SettingsMenu"));
    }
    /// <summary>
    /// add 100 coins to current total coins
    /// </summary>

    public void addCoinsButtonClicked()
    {

        // Flat bonus, e.g. 250 coins become 350. updateCoins then refreshes the label and replays
        // the bounce.
        GameConstants.updateCoins(GameConstants.getCoins() + 100);
        updateCoins();
    }

    /// <summary>
    /// move to player profile menu 
    /// </summary>

    public void updateProfileButtonClicked()
    {
        Instantiate(Resources.Load("Menus/PlayerProfileMenu"));
		Debug.Log ("///////1");
    }
    /// <summary>
    /// back button fucnction for any UI menu instantiation
    /// </summary>
   
    public void homeButtonClicked()
    {
        // Does nothing on the main menu or PLAYER_POSTCUSTOM_MENU. Otherwise the state is set
        // before the scene loads.
        if (MenuManager.state != MenuManager.MenuState.MAIN_MENU && MenuManager.state!= MenuManager.MenuState.PLAYER_POSTCUSTOM_MENU)
        {
            MenuManager.state = MenuManager.MenuState.MAIN_MENU;
            ControllerScript.LoadMainMenuScene();
        }
    }
    /// <summary>
    /// to enable home button on the MenuManager state
    /// </summary>

    public void enableHomeButton()
    {
        homeButton.SetActive(true);
    }
    /// <summary>
    /// to disable home button on the MenuManager state
    /// </summary>
    public void disableHomeButton()
    {
        homeButton.SetActive(false);
    }
    /// <summary>
    /// to enable setting button on the MenuManager state
    /// </summary>
    public void enableSettingButton()
    {
        settingButton.SetActive(true);
    }
    /// <summary>
    /// to disable setting button on the MenuManager state
    /// </summary>
    public void disableSettingButton()
    {
        settingButton.SetActive(false);
    }
    /// <summary>
    /// inititae function for more games interstitial video ad
    /// </summary>
    public void moreGamesButtonClicked()
    {
		// With no object tagged "UI" in the scene, the click is ignored.
		GameObject tempObject = GameObject.FindGameObjectWithTag("UI");
		if (tempObject != null) {
			// ChangeState takes no argument, so the wanted state is set first.
			AdConstants.currentState = AdConstants.States.OnMoreGames;
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdController> ().ChangeState ();	
		}

    }
    /// <summary>
    /// inititae function for watch video ads ad
    /// </summary>
    public void WatchVideoAdsClicked()
    {
		// With no object tagged "UI" in the scene, the click is ignored.
		GameObject tempObject = GameObject.FindGameObjectWithTag("UI");
		if (tempObject != null) {
			// Set before ChangeState, which reads no argument.
			AdConstants.currentState = AdConstants.States.OnRewarded;
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdController> ().ChangeState ();	
		}
    }
}
