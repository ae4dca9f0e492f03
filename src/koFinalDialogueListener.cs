using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Events;

/// <summary>
/// final text message and ok button behavior for knokout tournament
/// </summary>


public class koFinalDialogueListener : MonoBehaviour
{
    public delegate void OnClickEvent();
    public static event OnClickEvent AlertDialogConfirmButtonClicked;
    public static event OnClickEvent AlertDialogCancelButtonClicked;
    public static string descriptionText;
    public static bool enableCloseButton;
    public Text descriptionLabel;
    public Text coinLabel;
    public GameObject closeButton;
    public GameObject alertBoxBody;

    void Start()
    {
        // Only the value 1 counts as a win; any other value shows the loss text and 0 coins.
        if (GameConstants.isSuddenMatchWinner == 1)
        {
            descriptionLabel.text = "congratulations!!! you win " +
                "the knockout tournament";
            coinLabel.text = "" + GameConstants.coinsToWinSuddenDeathTournament;
            // Coins are credited each time this dialog starts, e.g. 200 coins plus the prize.
            GameConstants.updateCoins(GameConstants.getCoins()
                + GameConstants.coinsToWinSuddenDeathTournament);

        }
        else
        {
            descriptionLabel.text = "you are knocked out !!!";
            coinLabel.text = "0";

        }
    }
    /// <summary>
    /// set description text for final score
    /// </summary>


    void Awake()
    {
        // Awake runs before Start, so Start replaces this text with the win or loss message.
        descriptionLabel.text = descriptionText;
        // Pop-in from zero scale that still plays while Time.timeScale is 0.
        iTween.ScaleFrom(alertBoxBody, iTween.Hash("x", 0, "y", 0, "z", 0, "Time",
            0.6f, "ignoretimescale"
            , true));

    }
    /// <summary>
    /// exit sudden death UI menu
    /// </summary>


    public void closeButtonClicked()
    {

        Debug.Log("cancel button click");
        // Tournament progress is saved before either button leaves the dialog.
        GameConstants.saveSuddenDeathTournament();
        MenuManager.state = MenuManager.MenuState.SUDDEN_DEATH_MENU;
        ControllerScript.LoadMainMenuScene();
        // Removes the whole dialog hierarchy, not just this component.
        Destroy(transform.root.gameObject); // destroy the dialog completely
    }

    /// <summary>
    /// exit sudden death UI menu
    /// </summary>

    public void okButtonClicked()
    {

        Debug.Log("ok button taped on alertbox");
        GameConstants.saveSuddenDeathTournament();
        // Unlike close, this keeps the current scene and only removes the dialog.
        MenuManager.state = MenuManager.MenuState.SUDDEN_DEATH_MENU;
        Destroy(transform.root.gameObject); // destroy the dialog completely
    }
    /// <summary>
    /// destroy 
    /// </summary>
    public void destory()
    {
        Destroy(transform.root.gameObject);
    }

}
