/*
 * Checks GameConstants' stored values and static tournament state, starting from the empty
 * PlayerPrefs and reset statics that GameTest sets up. Several tests save a value, overwrite or
 * clear the static copy, then load, so a pass shows the value came back from storage. Defaults are
 * read first, which fixes what each getter returns when its key is missing.
 */
using System.Collections;
using System.Globalization;
using UnityEngine;
using Xunit;

public class SavedStateTests : GameTest
{
    [Fact]
    public void CoinsStartAt200AndUpdateStoresTheNewTotal()
    {
        // With no saved coins the getter yields 200; updateCoins replaces the total rather than
        // adding to it, so 350 is read back, not 550.
        Assert.Equal(200, GameConstants.getCoins());
        GameConstants.updateCoins(350);
        Assert.Equal(350, GameConstants.getCoins());
    }

    [Fact]
    public void ModeUnlocksAreStored()
    {
        Assert.False(GameConstants.isKnockoutUnlocked());
        Assert.False(GameConstants.isTournamentUnlock());
        GameConstants.unlockKnockout();
        GameConstants.unLockTournament();
        GameConstants.wcUnlock(1);
        GameConstants.koUnlock(1);
        Assert.True(GameConstants.isKnockoutUnlocked());
        Assert.True(GameConstants.isTournamentUnlock());
        Assert.Equal(1, GameConstants.isWC_Unlocked());
        Assert.Equal(1, GameConstants.isKO_Unlocked());
    }

    [Fact]
    public void AdsShowUntilTurnedOffAndBothReadersAgree()
    {
        // Both readers are asserted together in every state, so they must agree: both true with
        // nothing stored, and both false after either disableAds or turnOffAds.
        Assert.True(GameConstants.shoudDisplayAds() && GameConstants.shouldDisplayAds());
        GameConstants.disableAds();
        Assert.False(GameConstants.shoudDisplayAds() || GameConstants.shouldDisplayAds());
        // Clearing PlayerPrefs brings back the ads-on default, so turnOffAds is shown to work on
        // its own rather than relying on the earlier disableAds.
        PlayerPrefs.DeleteAll();
        GameConstants.turnOffAds();
        Assert.False(GameConstants.shoudDisplayAds() || GameConstants.shouldDisplayAds());
    }

    [Fact]
    public void MatchStatisticsCountUp()
    {
        GameConstants.recordAMatchComplete();
        GameConstants.recordAMatchComplete();
        GameConstants.recordAMatchWon();
        Assert.Equal(2, GameConstants.totalNumberOfMatchesPlayed());
        Assert.Equal(1, GameConstants.totalNumberOfMatchesWon());
    }

    [Fact]
    public void FighterValuesAreKeptPerPlayerNumber()
    {
        // Values are written for player 13 only; player 14 still reads 1600 health, 450 stamina
        // and 1600 dummy health, so the values are kept per player number and those numbers are
        // the missing-key defaults.
        GameConstants.setHealth(13, 2000);
        GameConstants.setStamina(13, 600);
        GameConstants.DummyHealth(13, 1700);
        Assert.Equal(2000, GameConstants.getHealth(13));
        Assert.Equal(600, GameConstants.getStamina(13));
        Assert.Equal(1700, GameConstants.getDummyHealth(13));
        Assert.Equal(1600, GameConstants.getHealth(14));
        Assert.Equal(450, GameConstants.getStamina(14));
        Assert.Equal(1600, GameConstants.getDummyHealth(14));

        // Gym values load as defence 45 and strength 30 from empty storage; setDefence saves the
        // current static PLAYER_DEFENCE_VALUE, so setting it to 60 first and reloading yields 60.
        GameConstants.loadAllPlayerGymValues();
        Assert.Equal(45, GameConstants.PLAYER_DEFENCE_VALUE);
        Assert.Equal(30, GameConstants.PLAYER_STRENGTH_VALUE);
        GameConstants.PLAYER_DEFENCE_VALUE = 60;
        GameConstants.setDefence();
        GameConstants.loadAllPlayerGymValues();
        Assert.Equal(60, GameConstants.PLAYER_DEFENCE_VALUE);
    }

    [Fact]
    public void ItemsUnlock()
    {
        // unlockLimitedItems unlocks Player1 and Player11 but not Player12, which needs its own
        // unlockItem call.
        GameConstants.unlockLimitedItems();
        Assert.True(GameConstants.isItemUnlocked("Player1"));
        Assert.True(GameConstants.isItemUnlocked("Player11"));
        Assert.False(GameConstants.isItemUnlocked("Player12"));
        GameConstants.unlockItem("Player12");
        Assert.True(GameConstants.isItemUnlocked("Player12"));

        // unlockItem2 stores one number per item: after storing 3, isItemUnlocked2 is true for 3
        // but false for 2, and getAddNumber reads the 3 back.
        GameConstants.unlockItem2("Stadium", 3);
        Assert.True(GameConstants.isItemUnlocked2("Stadium", 3));
        Assert.False(GameConstants.isItemUnlocked2("Stadium", 2));
        Assert.Equal(3, GameConstants.getAddNumber("Stadium"));
    }

    [Fact]
    public void PlayerIdentityHasDefaultsAndIsStored()
    {
        // Missing-key defaults: name You, age 20, empty temp name, current player 11 and hairs 1;
        // hadUserPlayedFirstTime hands back its argument, 7 here, when nothing is stored.
        Assert.Equal("You", GameConstants.getPlayerName());
        Assert.Equal(20, GameConstants.getPlayerAge());
        Assert.Equal("", GameConstants.getTempPlayerName());
        Assert.Equal(11, GameConstants.getCurrentPlayer());
        Assert.Equal(1, GameConstants.getHairs());
        Assert.Equal(7, GameConstants.hadUserPlayedFirstTime(7));

        GameConstants.saveCurrentPlayer(13);
        GameConstants.setHairs(4);
        // The first-time flag is written straight to its PlayerPrefs key, and getFistTimePlayed
        // copies it into the static firstTimePlayed.
        PlayerPrefs.SetInt("First-Time", 1);
        GameConstants.mySelectedTeam = 3;
        GameConstants.saveMySelectedTeam();
        GameConstants.mySelectedTeam = 0;
        GameConstants.loadMySelectedTeam();
        GameConstants.getFistTimePlayed();
        Assert.Equal(13, GameConstants.getCurrentPlayer());
        Assert.Equal(4, GameConstants.getHairs());
        Assert.Equal(1, GameConstants.firstTimePlayed);
        Assert.Equal(3, GameConstants.mySelectedTeam);
    }

    [Fact]
    public void KnockoutTournamentSavesLoadsAndResets()
    {
        GameConstants.suddenDeathMatchNumber = 4;
        GameConstants.saveSuddenDeathTournament();
        // The match number is set back to 1 before loading, so reading 4 shows the save and load
        // round trip works.
        GameConstants.suddenDeathMatchNumber = 1;
        GameConstants.LoadSuddenDeathTournament();
        Assert.Equal(4, GameConstants.suddenDeathMatchNumber);

        GameConstants.koUnlock(1);
        // The reset returns the match to 1, clears the knockout unlock set just before it and sets
        // isSuddenMatchWinner to 1, where GameTest had left it at 0.
        GameConstants.SuddenDeathQuitAndResetStaticVariables();
        GameConstants.saveSuddenDeathTournament();
        GameConstants.LoadSuddenDeathTournament();
        Assert.Equal(1, GameConstants.suddenDeathMatchNumber);
        Assert.Equal(0, GameConstants.isKO_Unlocked());
        Assert.Equal(1, GameConstants.isSuddenMatchWinner);
    }

    [Fact]
    public void WorldCupSavesOnlyWithMoreThanOneTeam()
    {
        GameConstants.wcPlayingTeams.Add("Team 1");
        // With a single playing team nothing is saved: the wcSave flag stays at its 0 default and
        // no WC_STATUS analytics line is logged.
        GameConstants.wcSavetournamentStaticVariablesValue();
        Assert.Equal(0, PlayerPrefs.GetInt("wcSave", 0));
        Assert.DoesNotContain("WC_STATUS", log.ToString());
    }

    [Fact]
    public void WorldCupSavesLoadsAndResets()
    {
        GameConstants.wcPlayingTeams.AddRange(new[] { "Team 1", "Team 2", "Team 3" });
        GameConstants.wcSFTeams.AddRange(new[] { "Team 1", "Team 3" });
        GameConstants.wcFinalTeams.Add("Team 3");
        GameConstants.wcMatchNumber = 2;
        GameConstants.wcknockoutMatch = 1;
        ControllerScript.winningTeam = "Team 3";
        // Saving logs an analytics screen name built from wcMatchNumber 2 and the knockout match
        // 1, as the expected text shows.
        GameConstants.wcSavetournamentStaticVariablesValue();
        Assert.Contains("Analytics screen: WC_STATUS_wcMatchNumber_2_wcKOMatchNumber_1", log.ToString());

        GameConstants.wcPlayingTeams.Clear();
        GameConstants.wcSFTeams.Clear();
        GameConstants.wcFinalTeams.Clear();
        GameConstants.wcMatchNumber = 0;
        GameConstants.wcknockoutMatch = 0;
        ControllerScript.winningTeam = "";
        // Loading twice and still matching the exact lists shows that a load replaces the team
        // lists instead of appending to them.
        GameConstants.wcLoadtournamentStaticVariablesValue();
        GameConstants.wcLoadtournamentStaticVariablesValue();
        Assert.Equal(new ArrayList { "Team 1", "Team 2", "Team 3" }, GameConstants.wcPlayingTeams);
        Assert.Equal(new ArrayList { "Team 1", "Team 3" }, GameConstants.wcSFTeams);
        Assert.Equal(new ArrayList { "Team 3" }, GameConstants.wcFinalTeams);
        Assert.Equal(2, GameConstants.wcMatchNumber);
        Assert.Equal(1, GameConstants.wcknockoutMatch);
        Assert.Equal("Team 3", ControllerScript.winningTeam);

        GameConstants.wcQuitAndResetStaticVariables();
        GameConstants.wcLoadtournamentStaticVariablesValue();
        Assert.Empty(GameConstants.wcPlayingTeams);
        Assert.Equal(0, GameConstants.wcMatchNumber);
        Assert.Equal(0, GameConstants.isWC_Unlocked());
    }

    [Fact]
    public void LanguageIsDetectedSavedAndLoaded()
    {
        CultureInfo culture = CultureInfo.CurrentUICulture;
        try
        {
            // The invariant culture maps to language 0 and fr-FR to 1; getSystemLanguage stores
            // the detected value, which loadMyLanguage then returns.
            CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
            GameConstants.getSystemLanguage();
            Assert.Equal(0, GameConstants.loadMyLanguage());
            CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
            GameConstants.getSystemLanguage();
            Assert.Equal(1, GameConstants.loadMyLanguage());
        }
        finally
        {
            // The process-wide UI culture is restored in finally, so a failed assert can't leave
            // the French culture in place for later tests.
            CultureInfo.CurrentUICulture = culture;
        }
        GameConstants.saveMyLanguage(5);
        Assert.Equal(5, GameConstants.loadMyLanguage());
    }

    [Fact]
    public void SettingsDefaultToSoundOnAndRedKit()
    {
        // Sound and red kit read as on when their keys are missing; writing 0 to the keys turns
        // both off, and IsRed reports that same state as 0.
        Assert.True(GameConstants.isSoundOn());
        Assert.True(GameConstants.isRedKit());
        PlayerPrefs.SetInt("soundEnabled", 0);
        PlayerPrefs.SetInt("isRedKit", 0);
        Assert.False(GameConstants.isSoundOn());
        Assert.False(GameConstants.isRedKit());
        Assert.Equal(0, GameConstants.IsRed());
    }

    [Fact]
    public void RoundTalliesAreCleared()
    {
        GameConstants.plRoundPoints.Add(10);
        GameConstants.aiRoundPoints.Add(8);
        GameConstants.totalPlayerPoints = 10;
        GameConstants.totalAIPoints = 8;
        GameConstants.currentRound = 2;
        // clearAllValues empties both round point lists and zeroes both totals, while currentRound
        // keeps its value of 2.
        GameConstants.clearAllValues();
        Assert.Empty(GameConstants.plRoundPoints);
        Assert.Empty(GameConstants.aiRoundPoints);
        Assert.Equal(0, GameConstants.totalPlayerPoints + GameConstants.totalAIPoints);
        Assert.Equal(2, GameConstants.currentRound);
    }
}
