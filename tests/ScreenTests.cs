/*
 * Drives the menu listeners in the example scene and checks what each button leaves behind:
 * labels, stored values, open screens and which fighters exist. Open instantiates a menu prefab,
 * Live finds its component, and UnityHost.Wait advances time so delayed steps such as the warm-up
 * and the profile closing can run. The versus screen leads to the warm-up, which starts the fight
 * after four seconds; in knockout mode FightOver then opens the result screen. Prices show through
 * coin totals: health costs 50, power 100, a restart 99 and fighter 3 costs 200.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class HeaderTests : SceneTest
{
    [Fact]
    public void StartShowsCoinsAndNameAndAddsCoins()
    {
        // Start fills the header from storage with the default 200 coins and the name You, which
        // is also copied into the name of character 11, the default current player.
        Assert.Equal("200", Header.coinsLabel.text);
        Assert.Equal("You", Header.playerName.text);
        Assert.Equal("You", UFE.config.characters[11].characterName);
        // Each click adds 100 coins and refreshes the label, so 200 becomes 300.
        Header.addCoinsButtonClicked();
        Assert.Equal(300, GameConstants.getCoins());
        Assert.Equal("300", Header.coinsLabel.text);
    }

    [Fact]
    public void ButtonsOpenSettingsAndProfile()
    {
        Header.settingsButtonClicked();
        Header.updateProfileButtonClicked();
        Assert.True(Opened("SettingsMenu"));
        Assert.NotNull(Live<UserProfileData>());
    }

    [Fact]
    public void HomeAndSettingsButtonsAreShownOrHidden()
    {
        Header.disableHomeButton();
        Header.disableSettingButton();
        Assert.False(Header.homeButton.activeSelf || Header.settingButton.activeSelf);
        Header.enableHomeButton();
        Header.enableSettingButton();
        Assert.True(Header.homeButton.activeSelf && Header.settingButton.activeSelf);
    }

    [Fact]
    public void HomeLoadsTheMainMenuExceptOnTheMainMenu()
    {
        // On the main menu the home button loads nothing; from another menu state it loads
        // MainMenu and sets the state back to MAIN_MENU.
        Header.homeButtonClicked();
        Assert.Null(SceneManager.loadedSceneName);
        MenuManager.state = MenuManager.MenuState.SUDDEN_DEATH_MENU;
        Header.homeButtonClicked();
        Assert.Equal("MainMenu", SceneManager.loadedSceneName);
        Assert.Equal(MenuManager.MenuState.MAIN_MENU, MenuManager.state);
    }

    [Fact]
    public void AdButtonsSwitchTheAdStateOnlyWithAUIObject()
    {
        // The ad buttons switch AdConstants.currentState only while an object tagged UI exists;
        // once that object is destroyed, the more-games click leaves the state at OnRewarded.
        Header.moreGamesButtonClicked();
        Assert.Equal(AdConstants.States.OnMoreGames, AdConstants.currentState);
        Header.WatchVideoAdsClicked();
        Assert.Equal(AdConstants.States.OnRewarded, AdConstants.currentState);
        Object.Destroy(GameObject.FindGameObjectWithTag("UI"));
        Header.moreGamesButtonClicked();
        Assert.Equal(AdConstants.States.OnRewarded, AdConstants.currentState);
    }
}

public class VersusTests : SceneTest
{
    /// <summary>
    /// Each row sets the mode and map level, presets enemyIndex to 3, and expects Open to pick the
    /// listed opponent: 1 in versus mode, 3 in knockout, and 5 or 2 for map levels 22 and 24. Bars
    /// are points over 5000 for health and 2000 for gauge, so the player's default 1600 and 450
    /// show as 0.32 and 0.225.
    /// </summary>
    [Theory]
    [InlineData(GameMode.VersusMode, 0, 1)]
    [InlineData(GameMode.KnockoutMode, 0, 3)]
    [InlineData(GameMode.MapMode, 22, 5)]
    [InlineData(GameMode.MapMode, 24, 2)]
    public void OpenPicksTheOpponentForTheModeAndFillsTheBars(GameMode mode, int mapLevel, int enemyIndex)
    {
        UFE.gameMode = mode;
        GameConstants.MapLevelNo = mapLevel;
        UFEBridgeScript.instance.enemyIndex = 3;
        VersusMenuListener versus = Open<VersusMenuListener>("Menus/VersusMenu");
        CharacterInfoEditor.CharacterInfo enemy = UFE.config.characters[enemyIndex];
        Assert.Equal(enemyIndex, UFEBridgeScript.instance.enemyIndex);
        Assert.Equal(enemy.characterName, versus.player2Name.text);
        Assert.NotNull(GameObject.FindGameObjectWithTag("Player1"));
        Assert.NotNull(GameObject.FindGameObjectWithTag("Player2"));
        Assert.Equal(1600 / 5000f, versus.ownhealth.value);
        Assert.Equal(450 / 2000f, versus.ownGauge.value);
        Assert.Equal(enemy.lifePoints / 5000f, versus.enemyHealth.value);
        Assert.Equal(enemy.maxGaugePoints / 2000f, versus.enemyGauge.value);
    }

    [Fact]
    public void ChangeOpponentWrapsAmongTheTenOpponents()
    {
        VersusMenuListener versus = Open<VersusMenuListener>("Menus/VersusMenu");
        // Opponents run from 1 to 10 and wrap: from 1, down gives 10, then up twice gives 1 and
        // then 2. Each change refreshes the name, the bars and the Player2 fighter, which is then
        // named Fighter2.
        versus.changeEnemyIndexDown();
        Assert.Equal(10, UFEBridgeScript.instance.enemyIndex);
        Assert.Equal(UFE.config.characters[10].characterName, versus.player2Name.text);
        Assert.Equal(UFE.config.characters[10].lifePoints / 5000f, versus.enemyHealth.value);
        Assert.Equal(UFE.config.characters[10].maxGaugePoints / 2000f, versus.enemyGauge.value);
        versus.changeEnemyIndexUp();
        versus.changeEnemyIndexUp();
        Assert.Equal(2, UFEBridgeScript.instance.enemyIndex);
        Assert.Equal(UFE.config.characters[2].lifePoints / 5000f, versus.enemyHealth.value);
        Assert.Equal("Fighter2", GameObject.FindGameObjectWithTag("Player2").name);
    }

    [Fact]
    public void HealthAndPowerAreBoughtWithCoins()
    {
        // 150 coins pay exactly for health at 50 and power at 100: dummy health goes from 1600 to
        // 1700, stamina from 450 to 470, and the header shows 0.
        GameConstants.updateCoins(150);
        VersusMenuListener versus = Open<VersusMenuListener>("Menus/VersusMenu");
        versus.addHealth();
        Assert.Equal(1700, GameConstants.getDummyHealth(11));
        Assert.Equal(1700 / 5000f, versus.ownhealth.value);
        versus.addPower();
        Assert.Equal(470, GameConstants.getStamina(11));
        Assert.Equal(470 / 2000f, versus.ownGauge.value);
        Assert.Equal("0", Header.coinsLabel.text);
    }

    [Fact]
    public void TooFewCoinsOpenTheCoinsAlert()
    {
        // With 30 coins the alert shows the shortfall, 20 for health at 50 and 70 for power at
        // 100, and neither the coins nor the dummy health change. The dialog text is read only
        // after Wait(0).
        GameConstants.updateCoins(30);
        VersusMenuListener versus = Open<VersusMenuListener>("Menus/VersusMenu");
        versus.addHealth();
        UnityHost.Wait(0);
        Assert.Equal("You need 20 more coins", Live<CoinsAlertDialog>().description.text);
        versus.addPower();
        UnityHost.Wait(0);
        Assert.Equal("You need 70 more coins", Live<CoinsAlertDialog>().description.text);
        Assert.Equal(30, GameConstants.getCoins());
        Assert.Equal(1600, GameConstants.getDummyHealth(11));
    }

    /// <summary>
    /// Back opens the screen for the current mode, closes the versus menu and removes both tagged
    /// fighters.
    /// </summary>
    [Theory]
    [InlineData(GameMode.VersusMode, "MainMenu")]
    [InlineData(GameMode.KnockoutMode, "KnockoutModeMenu")]
    [InlineData(GameMode.MapMode, "MapModeMenu")]
    public void BackGoesToTheModesScreenAndRemovesTheFighters(GameMode mode, string screen)
    {
        UFE.gameMode = mode;
        Open<VersusMenuListener>("Menus/VersusMenu").backButtonClicked();
        Assert.True(Opened(screen));
        Assert.Null(Live<VersusMenuListener>());
        Assert.Null(GameObject.FindGameObjectWithTag("Player1"));
        Assert.Null(GameObject.FindGameObjectWithTag("Player2"));
    }

    [Fact]
    public void BackInStoryModeOnlyClosesTheMenu()
    {
        // In story mode back only closes the menu, and the Player1 fighter stays.
        UFE.gameMode = GameMode.StoryMode;
        Open<VersusMenuListener>("Menus/VersusMenu").backButtonClicked();
        Assert.Null(Live<VersusMenuListener>());
        Assert.NotNull(GameObject.FindGameObjectWithTag("Player1"));
    }
}

public class WarmUpTests : SceneTest
{
    [Fact]
    public void FightersBowAndTheFightStartsFourSecondsLater()
    {
        // Next match replaces the versus menu with the warm-up; after Wait(0) the header is
        // hidden, both fighters play Bow, Player1 stands at x -3 and the panel holding the
        // opponent's name is active.
        Open<VersusMenuListener>("Menus/VersusMenu").nextMatchButtonClicked();
        Assert.Null(Live<VersusMenuListener>());
        WarmUpPlayersMenuListener warmUp = Live<WarmUpPlayersMenuListener>();
        GameObject player1 = GameObject.FindGameObjectWithTag("Player1");
        UnityHost.Wait(0);
        Assert.False(UFEBridgeScript.instance.HeaderMenu.activeSelf);
        Assert.Equal("Bow", player1.GetComponent<Animator>().stateName);
        Assert.Equal(-3f, player1.transform.localPosition.x);
        Assert.Equal("Bruno", warmUp.player2Name.text);
        Assert.True(warmUp.player2Name.transform.parent.gameObject.activeSelf);
        Assert.Equal("Bow", GameObject.FindGameObjectWithTag("Player2").GetComponent<Animator>().stateName);

        // The fight starts at four seconds and not before: at 3.9 nothing is logged, and the extra
        // 0.1 brings the ad state change and the fight, with opponent 1 set as player 2. The
        // warm-up and fighters are then gone and the cut-scene camera is disabled.
        UnityHost.Wait(3.9f);
        Assert.DoesNotContain("UFE: fight", log.ToString());
        UnityHost.Wait(0.1f);
        Assert.Contains("Ads: state OnPlaying", log.ToString());
        Assert.Contains("UFE: fight You vs Bruno", log.ToString());
        Assert.Same(UFE.config.characters[1], UFE.config.player2Character);
        Assert.Null(Live<WarmUpPlayersMenuListener>());
        Assert.Null(GameObject.FindGameObjectWithTag("Player1"));
        Assert.False(Live<CutSceneCamera>().enabled);
    }

    [Fact]
    public void StoryModeOpensItsOpeningScreenInstead()
    {
        // In story mode the same wait opens the story opening screen, and no fight is logged.
        UFE.gameMode = GameMode.StoryMode;
        Open<VersusMenuListener>("Menus/VersusMenu").nextMatchButtonClicked();
        UnityHost.Wait(5);
        Assert.Contains("UFE: story mode opening screen", log.ToString());
        Assert.DoesNotContain("UFE: fight", log.ToString());
    }
}

public class FightEndTests : SceneTest
{
    /// <summary>
    /// Plays one match to its end: waits 5 seconds to pass the four-second warm-up, calls FightOver
    /// with the winner first, then waits zero time before the caller checks the outcome.
    /// </summary>
    void Fight(bool won)
    {
        Open<VersusMenuListener>("Menus/VersusMenu").nextMatchButtonClicked();
        UnityHost.Wait(5);
        CharacterInfoEditor.CharacterInfo player = UFE.config.player1Character, enemy = UFE.config.player2Character;
        UFE.FightOver(won ? player : enemy, won ? enemy : player);
        UnityHost.Wait(0);
    }

    [Fact]
    public void KnockoutWinStoresTheNextMatchAndOpensTheResult()
    {
        // Beating opponent 2 stores knockout match 3 and shows the next-level button but not quit;
        // next level moves to opponent 3, reopens the knockout menu, shows the header again and
        // closes the result.
        UFE.gameMode = GameMode.KnockoutMode;
        UFEBridgeScript.instance.enemyIndex = 2;
        Fight(true);
        Assert.Equal("You", UFEBridgeScript.instance.winnerName);
        Assert.Equal("Tyson Kane", UFEBridgeScript.instance.looserName);
        Assert.Equal(3, UFEGameConstants.getKnockoutMatchNumber());
        KnockoutManager result = Live<KnockoutManager>();
        Assert.Equal("Great.You knocked out Tyson Kane", result.description.text);
        Assert.True(result.nextLevelBtn.activeSelf);
        Assert.False(result.quitBtn.activeSelf);

        result.playNextLevelBtnClicked();
        Assert.Equal(3, UFEBridgeScript.instance.enemyIndex);
        Assert.True(Opened("KnockoutModeMenu"));
        Assert.True(UFEBridgeScript.instance.HeaderMenu.activeSelf);
        Assert.Null(Live<KnockoutManager>());
    }

    [Fact]
    public void RestartChargesCoinsAndFightsTheSameOpponentAgain()
    {
        // Restarting after a loss costs 99 coins, leaving 101 of 200, and keeps the same opponent.
        UFE.gameMode = GameMode.KnockoutMode;
        UFEBridgeScript.instance.enemyIndex = 2;
        Fight(false);
        Live<KnockoutManager>().restartBtnClicked();
        Assert.Equal(200 - 99, GameConstants.getCoins());
        Assert.Equal("101", Header.coinsLabel.text);
        Assert.Equal(2, UFEBridgeScript.instance.enemyIndex);
        Assert.True(Opened("KnockoutModeMenu"));
        Assert.Null(Live<KnockoutManager>());
    }

    [Fact]
    public void RestartWithTooFewCoinsOpensTheCoinsAlert()
    {
        UFE.gameMode = GameMode.KnockoutMode;
        // With 90 coins the restart is 9 short: the alert opens, the coins stay at 90, the result
        // stays open and the knockout menu is not opened.
        GameConstants.updateCoins(90);
        Fight(false);
        Live<KnockoutManager>().restartBtnClicked();
        UnityHost.Wait(0);
        Assert.Equal("You need 9 more coins", Live<CoinsAlertDialog>().description.text);
        Assert.Equal(90, GameConstants.getCoins());
        Assert.NotNull(Live<KnockoutManager>());
        Assert.False(Opened("KnockoutModeMenu"));
    }

    [Fact]
    public void KnockoutLossKeepsTheMatchAndQuitGoesToTheMainMenu()
    {
        // A loss leaves the knockout match number at 1 and hides the next-level button; quit sets
        // the menu state back to MAIN_MENU and opens the main menu.
        UFE.gameMode = GameMode.KnockoutMode;
        Fight(false);
        Assert.Equal("Bruno", UFEBridgeScript.instance.winnerName);
        Assert.Equal(1, UFEGameConstants.getKnockoutMatchNumber());
        KnockoutManager result = Live<KnockoutManager>();
        Assert.Equal("You are knocked out.", result.description.text);
        Assert.False(result.nextLevelBtn.activeSelf);

        MenuManager.state = MenuManager.MenuState.SUDDEN_DEATH_MENU;
        result.quitBtnClicked();
        Assert.Equal(MenuManager.MenuState.MAIN_MENU, MenuManager.state);
        Assert.True(Opened("MainMenu"));
        Assert.Null(Live<KnockoutManager>());
    }

    [Fact]
    public void WinOverTheLastOpponentOffersOnlyQuit()
    {
        UFE.gameMode = GameMode.KnockoutMode;
        // Beating opponent 4 shows the text for beating everyone, with only the quit button
        // visible.
        UFEBridgeScript.instance.enemyIndex = 4;
        Fight(true);
        KnockoutManager result = Live<KnockoutManager>();
        Assert.Equal("Great.You knocked out all the bad guys.", result.description.text);
        Assert.True(result.quitBtn.activeSelf);
        Assert.False(result.nextLevelBtn.activeSelf);
    }

    [Fact]
    public void OutsideKnockoutModeNoResultOpens()
    {
        // Outside knockout mode FightOver still records the winner but opens no result and leaves
        // the match number at 1.
        Fight(true);
        Assert.Equal("You", UFEBridgeScript.instance.winnerName);
        Assert.Null(Live<KnockoutManager>());
        Assert.Equal(1, UFEGameConstants.getKnockoutMatchNumber());
    }
}

public class KnockoutFinalDialogTests : SceneTest
{
    [Fact]
    public void WinCreditsThePrizeAndCloseLoadsTheMainMenu()
    {
        // isSuddenMatchWinner 1 counts as a tournament win: the dialog shows 100 and credits it,
        // taking 200 to 300. Close saves match number 5 under SuddenDeathMatchNumber, sets
        // SUDDEN_DEATH_MENU and loads MainMenu.
        GameConstants.isSuddenMatchWinner = 1;
        GameConstants.suddenDeathMatchNumber = 5;
        koFinalDialogueListener dialog = Open<koFinalDialogueListener>("SubMenus/koFinalDialogue");
        UnityHost.Wait(0);
        Assert.Equal("congratulations!!! you win the knockout tournament", dialog.descriptionLabel.text);
        Assert.Equal("100", dialog.coinLabel.text);
        Assert.Equal(300, GameConstants.getCoins());

        dialog.closeButtonClicked();
        Assert.Equal(5, PlayerPrefs.GetInt("SuddenDeathMatchNumber", 1));
        Assert.Equal(MenuManager.MenuState.SUDDEN_DEATH_MENU, MenuManager.state);
        Assert.Equal("MainMenu", SceneManager.loadedSceneName);
        Assert.Null(Live<koFinalDialogueListener>());
    }

    [Fact]
    public void LossShowsNoPrizeAndOkClosesInPlace()
    {
        // With isSuddenMatchWinner left at 0 it is a loss, with 0 coins and no credit; OK still
        // saves match number 3 but loads no scene.
        GameConstants.suddenDeathMatchNumber = 3;
        koFinalDialogueListener dialog = Open<koFinalDialogueListener>("SubMenus/koFinalDialogue");
        UnityHost.Wait(0);
        Assert.Equal("you are knocked out !!!", dialog.descriptionLabel.text);
        Assert.Equal("0", dialog.coinLabel.text);
        Assert.Equal(200, GameConstants.getCoins());

        dialog.okButtonClicked();
        Assert.Equal(3, PlayerPrefs.GetInt("SuddenDeathMatchNumber", 1));
        Assert.Null(SceneManager.loadedSceneName);
        Assert.Null(Live<koFinalDialogueListener>());
    }
}

public class PlayerProfileTests : SceneTest
{
    UserProfileData OpenProfile()
    {
        Header.updateProfileButtonClicked();
        UnityHost.Wait(0);
        return Live<UserProfileData>();
    }

    [Fact]
    public void OpenShowsNameFighterKitAndLocks()
    {
        // Current player 11 shows as Player1, placed under PlayerPostion and idling; the red kit
        // colours helmet material 1 red. locks[0] is absent from the scene and locks[1] present.
        UserProfileData profile = OpenProfile();
        Assert.Equal("You", profile.nameLabel.text);
        Assert.Equal("Player1", profile.Player.name);
        Assert.Same(profile.PlayerPostion.transform, profile.Player.transform.parent);
        Assert.Equal("Idle", profile.Player.GetComponent<Animator>().stateName);
        Assert.Equal(Color.red, PrefbsRefrences.instance.HalemtMaterials[1].color);
        Assert.True(profile.Red.isOn);
        Assert.False(UnityHost.IsInScene(profile.locks[0]));
        Assert.True(UnityHost.IsInScene(profile.locks[1]));
    }

    [Fact]
    public void BuyingAFighterCostsCoins()
    {
        UserProfileData profile = OpenProfile();
        // Item button 3 previews Player3 at cost 200, and buying stores Player13 and removes
        // locks[2], just as button 5 below pairs with Player15 and locks[4]. Buying spends all 200
        // coins, the status text clears after 0.5 seconds, and a second buy with 0 coins fails
        // with not enough Coins.
        profile.ItemButtonClicked(new GameObject("3"));
        Assert.True(profile.buyButton.activeSelf);
        Assert.False(profile.okButton.activeSelf);
        Assert.Equal("200", profile.itemCost.text);
        Assert.Equal("Player3", profile.Player.name);

        profile.unlockItem();
        Assert.Equal("bought successfully", profile.status.text);
        Assert.Equal("0", Header.coinsLabel.text);
        Assert.True(GameConstants.isItemUnlocked("Player13"));
        Assert.False(UnityHost.IsInScene(profile.locks[2]));
        Assert.True(profile.okButton.activeSelf);
        UnityHost.Wait(0.5f);
        Assert.Equal("", profile.status.text);

        profile.ItemButtonClicked(new GameObject("4"));
        profile.unlockItem();
        Assert.Equal("not enough Coins", profile.status.text);
        Assert.False(GameConstants.isItemUnlocked("Player14"));
    }

    [Fact]
    public void RewardedAdUnlocksWithoutCoins()
    {
        UserProfileData profile = OpenProfile();
        profile.ItemButtonClicked(new GameObject("5"));
        // The rewarded-ad path unlocks Player15 and removes locks[4] while leaving the 200 coins
        // untouched.
        profile.unlockItemThroughAdd();
        Assert.True(GameConstants.isItemUnlocked("Player15"));
        Assert.False(UnityHost.IsInScene(profile.locks[4]));
        Assert.True(profile.okButton.activeSelf);
        Assert.False(profile.buyButton.activeSelf);
        Assert.Equal(200, GameConstants.getCoins());
        profile.WatchAddAlertDialog();
        Assert.True(Opened("UnlockCharacterDialog"));
    }

    [Fact]
    public void KitColourSwitchesBetweenRedAndBlue()
    {
        UserProfileData profile = OpenProfile();
        // Blue turns helmet material 1 blue and clears the red-kit flag, while body material 1
        // keeps its Fighter_red_0 texture; red sets the flag and the colour back.
        profile.toggleBlueKitColor(true);
        Assert.False(GameConstants.isRedKit());
        Assert.Equal(Color.blue, PrefbsRefrences.instance.HalemtMaterials[1].color);
        Assert.Equal("Fighter_red_0", PrefbsRefrences.instance.Materials[1].mainTexture.name);
        profile.toggleRedKitColor(true);
        Assert.True(GameConstants.isRedKit());
        Assert.Equal(Color.red, PrefbsRefrences.instance.HalemtMaterials[1].color);
    }

    [Fact]
    public void SaveKeepsNameAndFighterThenReturnsAfterASecond()
    {
        UserProfileData profile = OpenProfile();
        profile.ItemButtonClicked(new GameObject("3"));
        profile.nameLabel.text = "Rocky";
        // OK saves the name and the previewed fighter, 13 for item 3, and updates the header at
        // once; the profile stays open until a full second has passed, then the main menu opens.
        profile.okBtnClicked();
        Assert.Equal("Rocky", GameConstants.getPlayerName());
        Assert.Equal("Rocky", Header.playerName.text);
        Assert.Equal(13, GameConstants.getCurrentPlayer());
        UnityHost.Wait(0.9f);
        Assert.NotNull(Live<UserProfileData>());
        UnityHost.Wait(0.1f);
        Assert.Null(Live<UserProfileData>());
        Assert.True(Opened("MainMenu"));
    }

    [Fact]
    public void EmptyNameKeepsTheSavedName()
    {
        UserProfileData profile = OpenProfile();
        // An empty name leaves the saved You in place, and with no fighter previewed the current
        // player stays 11.
        profile.nameLabel.text = "";
        profile.okBtnClicked();
        Assert.Equal("You", GameConstants.getPlayerName());
        Assert.Equal(11, GameConstants.getCurrentPlayer());
    }

    [Fact]
    public void BackReturnsToTheMainMenu()
    {
        OpenProfile().backButtonClicked();
        Assert.Null(Live<UserProfileData>());
        Assert.True(Opened("MainMenu"));
    }
}

public class SharedMaterialsTests : SceneTest
{
    [Fact]
    public void FirstInstanceIsKeptAcrossSceneLoadsAndALaterCopyRemovesItself()
    {
        // Loading the main menu through the home button keeps the first instance as
        // PrefbsRefrences.instance and in the scene, exactly one object with that component
        // remains, and the header is still found afterwards.
        PrefbsRefrences first = PrefbsRefrences.instance;
        MenuManager.state = MenuManager.MenuState.SUDDEN_DEATH_MENU;
        Header.homeButtonClicked();
        Assert.Same(first, PrefbsRefrences.instance);
        Assert.True(UnityHost.IsInScene(first.gameObject));
        Assert.Single(UnityHost.scene, gameObject => gameObject.GetComponent<PrefbsRefrences>() != null);
        Assert.NotNull(Header);
    }
}
