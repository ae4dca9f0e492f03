/*
 * Sets up the pre-fight versus screen. Awake picks the opponent index by game mode, clears both
 * characters and selects them again through the bridge, then fills the name labels and four
 * sliders. Health sliders are divided by 5000 and gauge sliders by 2000. The buttons let the
 * player cycle opponents, buy health or gauge with coins, go back to the current mode's previous
 * screen, or open the warm-up menu. Both purchases save the new value through GameConstants and
 * refresh the header's coin display.
 */
using UnityEngine;
using UnityEngine.UI;
using UFEHelper;
using System;

public class VersusMenuListener : MonoBehaviour
{
    public Text player1Name, player2Name;
    public GameObject instruction;
    public Text instructionText;
    public CharacterInfoEditor.CharacterInfo myInfo;

    public Slider ownhealth;
    public Slider enemyHealth;
    public Slider ownGauge;
    public Slider enemyGauge;
    void Awake()
    {
        player1Name.text = GameConstants.getTempPlayerName();

        UFEBridgeScript.instance.setCameraToInitialPosition();
        UFEBridgeScript.state = UFEBridgeScript.MenuState.VERSUS_MENU;
        if (UFE.gameMode == GameMode.KnockoutMode)
        {
            // Knockout mode keeps the opponent already chosen.
        }
        else if (UFE.gameMode == GameMode.MapMode)
        {

            // Map levels cycle through opponents by remainder: level 13 gives index 2, and a
            // multiple of 11 gives 0, which is replaced by 5.
            UFEBridgeScript.instance.enemyIndex = GameConstants.MapLevelNo % 11;
            if (UFEBridgeScript.instance.enemyIndex == 0)
                UFEBridgeScript.instance.enemyIndex = 5;

            Debug.Log("Enemy Index:" + UFEBridgeScript.instance.enemyIndex);


        }
        else
        {
            UFEBridgeScript.instance.enemyIndex = 1;
        }

        // Both characters are cleared before selection; the lines below read player1Character, so
        // selectMyPlayer must assign it again.
        UFE.config.player1Character = null;
        UFE.config.player2Character = null;
        UFEBridgeScript.instance.selectMyPlayer();
        UFEBridgeScript.instance.InstantiateEnemy();
        player2Name.text = UFEBridgeScript.instance.enemyName;

        // The stored stamina for the current player overrides the character's max gauge before the
        // bars are filled.
        UFE.config.player1Character.maxGaugePoints = GameConstants.getStamina(GameConstants.getCurrentPlayer());

        myInfo = UFE.config.player1Character;

        // For example, a stored health of 2500 sets the slider to 0.5, and a gauge of 1000 also
        // gives 0.5.
        ownhealth.value = GameConstants.getDummyHealth(GameConstants.getCurrentPlayer()) / 5000f;
        ownGauge.value = myInfo.maxGaugePoints / 2000f;

        // The enemy bars are read straight from the character list at enemyIndex, so the index
        // must lie within that list.
        enemyHealth.value = UFE.config.characters[UFEBridgeScript.instance.enemyIndex].lifePoints / 5000f;
        enemyGauge.value = UFE.config.characters[UFEBridgeScript.instance.enemyIndex].maxGaugePoints / 2000f;
    }



    public void backButtonClicked()
    {

        Debug.Log("/////////////////////backButtonClicked");
        // Each mode returns to its own screen and removes the two tagged fighters; in any other
        // mode only this menu is destroyed.
        if (UFE.gameMode == GameMode.VersusMode)
        {
            UFEBridgeScript.instance.mainMenuCalled();
            Destroy(GameObject.FindGameObjectWithTag("Player1"));
            Destroy(GameObject.FindGameObjectWithTag("Player2"));
            
        }
        else if (UFE.gameMode == GameMode.KnockoutMode)
        {
            UFEBridgeScript.instance.GoToKnockoutModeScreen();
            Destroy(GameObject.FindGameObjectWithTag("Player1"));
            Destroy(GameObject.FindGameObjectWithTag("Player2"));
            

        }
        else if (UFE.gameMode == GameMode.MapMode)
        {
            UFEBridgeScript.instance.GoToMapModeScreen();
            Destroy(GameObject.FindGameObjectWithTag("Player1"));
            Destroy(GameObject.FindGameObjectWithTag("Player2"));
           

        }

        Destroy(transform.root.gameObject);
        
    }

    public void nextMatchButtonClicked()
    {
        // The fighters are kept here because the warm-up menu looks them up by tag.
        Instantiate(Resources.Load("SubMenus/WarmUpPlayersMenu"));
        
        Destroy(transform.root.gameObject);
    }

    /// <summary>
    /// The shown name and the opponent's bars follow the new opponent.
    /// </summary>
    public void changeEnemyIndexUp()
    {
        // The bridge changes the index, and the label and both enemy bars are then read again so
        // they match the new opponent.
        UFEBridgeScript.instance.enemyChangeIndexUp();
        player2Name.text = UFEBridgeScript.instance.enemyName;
        enemyHealth.value = UFE.config.characters[UFEBridgeScript.instance.enemyIndex].lifePoints / 5000f;
        enemyGauge.value = UFE.config.characters[UFEBridgeScript.instance.enemyIndex].maxGaugePoints / 2000f;
    }

    public void changeEnemyIndexDown()
    {
        UFEBridgeScript.instance.enemyChangeIndexDown();
        player2Name.text = UFEBridgeScript.instance.enemyName;
        enemyHealth.value = UFE.config.characters[UFEBridgeScript.instance.enemyIndex].lifePoints / 5000f;
        enemyGauge.value = UFE.config.characters[UFEBridgeScript.instance.enemyIndex].maxGaugePoints / 2000f;
    }


    private void randomEnemyCountry()
    {

        int RandomIndex = UnityEngine.Random.Range(1, ControllerScript.getArrayOfTeams().Length);
        
        

    }



    public void addHealth()
    {
        // A full health bar ends the purchase silently, with no alert.
        if (ownhealth.value >= 1)
            return;
        // Each purchase costs 50 coins and adds 100 to the stored health, which the next Awake
        // reads back.
        if (GameConstants.getCoins() >= 50 && GameConstants.getDummyHealth(GameConstants.getCurrentPlayer()) <= 5000)
        {
            float newHealth = GameConstants.getDummyHealth(GameConstants.getCurrentPlayer());
            newHealth += 100;
            Debug.Log(" eeee   "+ newHealth);
            

            GameConstants.DummyHealth(GameConstants.getCurrentPlayer(), newHealth);
            GameConstants.updateCoins(GameConstants.getCoins() - 50);
            GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().updateCoins();
            ownhealth.value = GameConstants.getDummyHealth(GameConstants.getCurrentPlayer()) / 5000f;
        }
        else
        {
            Instantiate(Resources.Load("SubMenus/CoinsAlertDialog"));
            // For example, with 35 coins the dialog is told 15 more are needed.
            CoinsAlertDialog.requiredCoins = 50 - GameConstants.getCoins();
        }

    }


    public void addPower()
    {
        if (ownGauge.value >= 1)
            return;
        // Each purchase costs 100 coins and adds 20 gauge points, allowed only below 2000; for
        // example, 1980 becomes 2000 and the slider reaches 1.
        if (GameConstants.getCoins() >= 100 && UFE.config.player1Character.maxGaugePoints < 2000)
        {
            UFE.config.player1Character.maxGaugePoints += 20;
            GameConstants.setStamina(GameConstants.getCurrentPlayer(), UFE.config.player1Character.maxGaugePoints);
            GameConstants.updateCoins(GameConstants.getCoins() - 100);
            GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().updateCoins();
            ownGauge.value = myInfo.maxGaugePoints / 2000f;
        }
        else
        {
            Instantiate(Resources.Load("SubMenus/CoinsAlertDialog"));
            CoinsAlertDialog.requiredCoins = 100 - GameConstants.getCoins();
        }
    }



}
