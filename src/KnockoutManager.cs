/*
 * Shows the end-of-knockout-match screen. Start compares the winner's name with the player's name,
 * then picks a loss message, a next-opponent message or a final-victory message and shows or hides
 * the buttons to match. The buttons spend coins to retry the match, move on to the next knockout
 * match, or return to the main menu. Each one hands control to the shared bridge singleton and
 * then destroys this menu's root object.
 */
using UnityEngine;
using UnityEngine.UI;

public class KnockoutManager : MonoBehaviour {
	public GameObject resumeBtn;
	public GameObject quitBtn;
	public GameObject nextLevelBtn;
	public Text description;
	// Use this for initialization
	void Start () {
        if (UFEBridgeScript.instance.winnerName != GameConstants.getPlayerName())
        {
            description.text = "You are knocked out.";
            nextLevelBtn.SetActive(false);
        }
        else
        {
            // The code treats enemyIndex 4 as the last opponent, so only then does it show the
            // "all the bad guys" message and the quit button instead of the next-level button.
            if (UFEBridgeScript.instance.enemyIndex != 4)
            {
                nextLevelBtn.SetActive(true);
                description.text = "Great." + "You knocked out " + UFEBridgeScript.instance.looserName;
                quitBtn.SetActive(false);
            }
            else
            {
                nextLevelBtn.SetActive(false);
                description.text = "Great." + "You knocked out all the bad guys.";
                quitBtn.SetActive(true);
            }

        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// fights the same opponent again for coinsToRestartKnockoutMatch coins
    /// </summary>
    public void restartBtnClicked()
    {
        // For example, if the price is 50 and the player holds 30 coins, no coins are taken and
        // the dialog is told that 20 more are needed.
        if (GameConstants.getCoins() >= GameConstants.coinsToRestartKnockoutMatch)
        {
            GameConstants.updateCoins(GameConstants.getCoins() - GameConstants.coinsToRestartKnockoutMatch);
            UFEBridgeScript.instance.GoToKnockoutModeScreen();
            UFEBridgeScript.instance.HeaderMenu.GetComponent<HeaderMenuListener>().updateCoins();
            // The root is destroyed after switching screens, so the whole menu is removed, not
            // just this component's object.
            Destroy(transform.root.gameObject);
        }
        else
        {
            Instantiate(Resources.Load("SubMenus/CoinsAlertDialog"));
            CoinsAlertDialog.requiredCoins = GameConstants.coinsToRestartKnockoutMatch - GameConstants.getCoins();
        }
    }

    public void playNextLevelBtnClicked()
    {
        UFEBridgeScript.instance.enemyIndex = UFEGameConstants.getKnockoutMatchNumber();
        UFEBridgeScript.instance.GoToKnockoutModeScreen();
        Destroy(transform.root.gameObject);
    }

    public void quitBtnClicked()
    {
        UFEBridgeScript.instance.mainMenuCalled();
        Destroy(transform.root.gameObject);
    }
}
