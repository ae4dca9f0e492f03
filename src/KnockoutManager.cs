using UnityEngine;
using UnityEngine.UI;

public class KnockoutManager : MonoBehaviour {
	public GameObject resumeBtn;
	public GameObject quitBtn;
	public GameObject nextLevelBtn;
	public Text description;
	// Use this for initialization
	void Start () {
        // Any winner other than the saved player name counts as a loss.
        if (UFEBridgeScript.instance.winnerName != GameConstants.getPlayerName())
        {
            description.text = "You are knocked out.";
            nextLevelBtn.SetActive(false);
        }
        else
        {
            // Enemy index 4 ends the run, so only quitting is offered.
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

    public void restartBtnClicked()
    {
    }

    public void playNextLevelBtnClicked()
    {
        // The next opponent index is taken from the stored knockout match number.
        UFEBridgeScript.instance.enemyIndex = UFEGameConstants.getKnockoutMatchNumber();
        UFEBridgeScript.instance.GoToKnockoutModeScreen();
    }

    public void quitBtnClicked()
    {
        UFEBridgeScript.instance.mainMenuCalled();
        Destroy(transform.root.gameObject);
    }
}
