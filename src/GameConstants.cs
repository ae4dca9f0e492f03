/*
 * Holds the game's shared static state and tuning values, and wraps PlayerPrefs reads and writes
 * for coins, stats, unlocks, language and tournament progress. Match code reads and writes the
 * public static fields directly, so every scene sees the values another scene set. The load
 * methods copy stored values into those fields, and the save methods copy them back. Some setters
 * call PlayerPrefs.Save at once, while others only set the value, so their writes reach disk only
 * on a later Save. World cup progress is saved as a flag, two match counters and team lists, and
 * it is reloaded only when that flag is 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// GameConstants file for containing all game constants values
/// </summary>
public class GameConstants
{
    #region ENUM DEFINATION

    /// <summary>
    /// The selected mode is kept in the static mode field below and shared by every caller.
    /// </summary>
    public enum GameMode
    {
        QUICK_MATCH,
        TOURNAMENT,
        SUDDEN_DEATH,
        WORLDCUP,
        LEAGUE,
        TUTORIAL,
        MAP
    }

    /// <summary>
    /// Winner and WinStatus describe a finished match and are held in the static winner and
    /// winStatus fields.
    /// </summary>
    public enum Winner
    {
        PLAYER,
        AI,
        DRAW
    }

    public enum WinStatus
    {
        KO,
        POINTS,
        FORFIET,
        TIMEOUT,
        NONE
    }

    #endregion

    #region GLOBAL VARIABLES

    public static int TOTAL_NUMBER_OF_TEAMS = 5;
    public static int MapLevelNo = 0;
    public static int totalPunchesDefendable = 1;

    public static int totalEnemyStates = 5;

    public static bool isEveryPlayVideoSupported = false;

    /// <summary>
    /// Price for each item index: index 0 costs 0 and indexes 1 to 11 cost 200 each, twelve entries
    /// in all.
    /// </summary>
    public static int[] itemPrice = {0, 200, 200, 200, 200, 200, 200, 200, 200, 200, 200, 200};
    public static int totRounds = 3; // 3
    public static int totTime = 90; // 90 sec

    /// <summary>
    /// These live match values have no initializer, so they read 0 until match code sets them.
    /// </summary>
    public static float playerLife;
    public static float enemyLife;
    public static float enemyStamina;
    public static float playerStamina;
    public static float PLAYER_STRENGTH_VALUE;
    public static float PLAYER_DEFENCE_VALUE;
    public static float PLAYER_STAMINA_VALUE;
    /// <summary>
    /// Enemy attribute defaults; unlike the PLAYER_ values, none of these is read from or written
    /// to PlayerPrefs in this class.
    /// </summary>
    public static float ENEMY_STRENGTH_VALUE = 60;
    public static float ENEMY_DEFENCE_VALUE = 60;
    public static float ENEMY_STAMINA_VALUE = 50;
    public static float ENEMY_QUICKNESS_VALUE = 50;
    public static int currentRound = 1;
    /// <summary>
    /// Per-round scores for each side; clearAllValues empties both lists and zeroes the two totals,
    /// but leaves currentRound as it is.
    /// </summary>
    public static List<float> plRoundPoints = new List<float>();
    public static List<float> aiRoundPoints = new List<float>();
    public static float totalPlayerPoints;
    public static float totalAIPoints;
    public static int getPlayerEnergy = 20, getPlayerStamina = 40;
    public static bool canGetEnergy = false, canGetStamina = false;
    public static bool isRoundOver;
    public static bool canPlay = true;
    public static bool isGameEnded;
    public static GameMode mode;
    public static Winner winner;
    public static WinStatus winStatus;
    public static bool LevelUnlockButton = false;
    public static bool CharacterUnlockButton = false;

    //  languages
    public static string[] lang = new string[] { "ENGLISH", "FRENCH", "CHINESE", "SPANISH", "GERMAN", "JAPANESE", "RUSSIAN", "ITALIAN" };

    // player details
    public static string beardName, moustacheName, hairName, gloveName, skinName;
    public static int neededCoins;
    public static int neededCoinsToBuyEnergy = 100; // 100
    public static int neededCoinsToBuyStamina = 20;

    // player name
    public static string OpponentPlayerName;
    public static string OpponentTeamName;
    public static int OpponentNumber;
    public static string tournamentOppenentTeam;
    public static int mySelectedTeam;
    public static int firstTimePlayed;

    /// <summary>
    /// Of these sudden death settings, only suddenDeathMatchNumber and isSuddenMatchWinner are
    /// written to PlayerPrefs, by the save and reset methods.
    /// </summary>
    public static int suddenDeathTournamentEntryFees = 100;
    public static int suddenDeathMatchNumber = 1;
    public static int suddenDeathTotalMatches = 8;
    public static int coinsToRestartSuddenDeathMatch = 100;
    public static int coinsToWinSuddenDeathMatch = 20;
    public static int totalCoinEarnKOMatchWin = 350;
    public static int coinsToLooseSuddenDeathMatch = 10;
    public static int coinsToWinSuddenDeathTournament = 100;
    public static int isSuddenMatchWinner = 0;

    // iap
    public const string INAPPKEY_PILE_OF_COINS = "com.zalbevel.playboxing.pileofcoins";
    /// <summary>
    /// The coin product identifiers are const, while the remove-ads and stadium identifiers below
    /// are static and can be reassigned at run time.
    /// </summary>
    public const string INAPPKEY_BAG_OF_COINS = "com.zalbevel.playboxing.bagofcoins";
    public const string INAPPKEY_SACK_OF_COINS = "com.zalbevel.playboxing.sackofcoins";
    public const string INAPPKEY_PITCHER_OF_COINS = "com.zalbevel.playboxing.pitcherofcoins";
    public const string INAPPKEY_TRUNK_OF_COINS = "com.zalbevel.playboxing.trunkofcoins";
    public static string INAPPKEY_REMOVEADS = "com.zalbevel.playboxing.disableads"; //removeads
    public static string INAPPKEY_GERMANY_STADIUM = "ZalbeVel.PlayFootballMatch.GermanyStadium";
    public static string INAPPKEY_BRAZIL_STADIUM = "ZalbeVel.PlayFootballMatch.BrazilStadium";

    // sharing message
    public static string FACEBOOK_SHARING_MESSAGE = "Street Fighter Boxing 3D. Love it https://itunes.apple.com/app/id";


    // ///// other values
    public static string REMOVE_ADS_KEY = "REMOVE_ADS_KEY";
    public static bool isDev = true;
    public static bool isHalfTimeAnimationRunning;
    public static int perfectSnatchAvailableCount = 2;
    public static bool isfirstTime = true;
    public static int signupGooglePlayServices = 0;
    public static int getEmail = 0;

    //Common
    public static int comeBackMessageAfterSeconds = 86400;
    public static string comeBackTitle;
    public static int comeBackMessagesArraySize = 0;
    public static string[] comeBackMessages;
    public static string storeAppID = string.Empty;

    //VERSION
    public static int ratepopubRateMeAfter = 3;
    public static string ratepopubTitle = "a";
    public static string ratepopubMessage = "a";
    public static string ratepopubOkButtonText = "a";
    public static string ratepopubLaterButtonText = "a";
    public static string ratepopubMoreGamesButtonText = "a";
    public static string ratepopubUrl = "YOUR_ITUNES_APP_ID";
    public static string ratepopubMoreGamesUrl = string.Empty;
    public static string shareFacebook = string.Empty;
    public static string shareTwitter = string.Empty;
    public static string shareGooglePlus = string.Empty;
    public static string shareWebsite = string.Empty;
    public static string GoogleAnalyticsV4Key = string.Empty;


    // social media key
    public const string twitterConsumerKey = "YOUR_TWITTER_CONSUMER_KEY";
    public const string twitterConsumerSecret = "YOUR_TWITTER_CONSUMER_SECRET";

    #endregion

    #region WORLD CUP

    /// <summary>
    /// World cup economy; wcTotalMatches is the only const here, and the rest can be changed at run
    /// time.
    /// </summary>
    public static int wcTournamentEntryFees =150;
    public const int wcTotalMatches = 3;
    public static int wcMatchWinPoints = 2;
    public static int wcMatchLosePoints = 0;
    public static int wcMatchDrawPoints = 1;
    public static int coinsEarnWCMatchWin = 20;
    public static int coinsEarnWCMatchLose = 0;
    public static int coinsEarnWCMatchDraw = 40;
    public static int totalCoinEarnWCMatchWin = 100;
    public static int coinsToRestartwcMatch = 100;
    public static int coinsToWinCup = 300;
    public static int coinsToLooseCup = 100;
    public static int wcMatchNumber = 0;
    public static int wcknockoutMatch = 0;
    // World Cup
    public static int wctournamentSave = 0;
    /// <summary>
    /// Team lists for each stage. All four are cleared by wcQuitAndResetStaticVariables, but
    /// wcKOTeams is neither saved nor reloaded by the world cup save and load methods.
    /// </summary>
    public static ArrayList wcPlayingTeams = new ArrayList();
    public static ArrayList wcKOTeams = new ArrayList();
    public static ArrayList wcSFTeams = new ArrayList();
    public static ArrayList wcFinalTeams = new ArrayList();
    #endregion

    #region REWARDS

    // rewards
    public static int matchesNeedToUpgradeLevel = 5;
    public static int coinsToUnlockStadium3 = 200;
    public static int coinsToUnlockStadium2 = 250;
    public static int CoinsEarnQuickMatchWin = 40;
    public static int CoinsEarnQuickMatchLose = 20;
    public static int coinsEarnKnockoutWin = 50;
    public static int coinsEarnKnockoutLose = 20;
    public static int coinsToRestartKnockoutMatch = 99;
    public static int coinsEarntournamentMatchWin = 50;
    public static int coinsEarntournamentMatchLose = 20;
    public static int coinsEarntournamentMatchDraw = 30;

    #endregion

    /// <summary>
    /// The stored match number and the static suddenDeathMatchNumber both go back to 1, so a later
    /// saveSuddenDeathTournament does not write the old match back. No Save call is made here.
    /// </summary>
    public static void SuddenDeathQuitAndResetStaticVariables()
    {
        suddenDeathMatchNumber = 1;
        PlayerPrefs.SetInt("SuddenDeathMatchNumber", 1);
        PlayerPrefs.SetInt("KO_Unlock", 0);
        isSuddenMatchWinner = 1;
        PlayerPrefs.SetInt("isSuddenMatchWinner", isSuddenMatchWinner);
    }

    #region my SuddenDeath Tournament

    public static void saveSuddenDeathTournament()
    {
        // Writes the static match number without calling PlayerPrefs.Save, so it reaches disk only
        // on a later Save.
        PlayerPrefs.SetInt("SuddenDeathMatchNumber", suddenDeathMatchNumber);
    }

    public static void LoadSuddenDeathTournament()
    {
        // Defaults to 1 when nothing is stored, the same value the sudden death reset writes.
        suddenDeathMatchNumber = PlayerPrefs.GetInt("SuddenDeathMatchNumber", 1);
    }

    #endregion
    // Use this for initialization
    void Start()
    {
    }

    #region Ads

    public static bool shoudDisplayAds()
    {
        // ADS_KEY defaults to 1, so ads show until disableAds or turnOffAds writes 0;
        // shouldDisplayAds reads the same key.
        return PlayerPrefs.GetInt("ADS_KEY", 1) == 1 ? true : false;
    }

    public static void disableAds()
    {
        PlayerPrefs.SetInt("ADS_KEY", 0);
        PlayerPrefs.Save();
    }

    #endregion

    public static bool isKnockoutUnlocked()
    {
        // Reads the KNOCKOUT key, which is separate from the KO_Unlock value used by koUnlock and
        // isKO_Unlocked and cleared by the sudden death reset.
        return PlayerPrefs.GetInt("KNOCKOUT", 0) == 1 ? true : false;
    }

    public static void unlockKnockout()
    {
        PlayerPrefs.SetInt("KNOCKOUT", 1);
        PlayerPrefs.Save();
    }

    public static bool isTournamentUnlock()
    {
        return PlayerPrefs.GetInt("TOURNAMENT", 0) == 1 ? true : false;
    }

    public static void unLockTournament()
    {
        PlayerPrefs.SetInt("TOURNAMENT", 1);
        PlayerPrefs.Save();
    }

    #region Coins & Stats  management

    public static void updateCoins(int coins)
    {
        // Stores the given total, not a change: to add 40 coins to a balance of 200, the caller
        // passes 240.
        PlayerPrefs.SetInt("COINS_KEY", coins);
        PlayerPrefs.Save();
    }

    public static int getCoins()
    {
        // 200 is the balance returned before any updateCoins call.
        return PlayerPrefs.GetInt("COINS_KEY", 200);
    }

    public static void DummyHealth(int PlayerNumber, float health)
    {
        // The key is the prefix plus the number, so player 2 uses Dummy_Health2. It is stored as a
        // float, apart from the int Health keys, and both default to 1600.
        PlayerPrefs.SetFloat("Dummy_Health" + PlayerNumber, health);
        PlayerPrefs.Save();
    }

    public static float getDummyHealth(int PlayerNumber)
    {
        return PlayerPrefs.GetFloat("Dummy_Health" + PlayerNumber, 1600);
    }

    public static void saveMySelectedTeam()
    {
        PlayerPrefs.SetInt("mySelectedTeam", mySelectedTeam);
    }

    public static void loadMySelectedTeam()
    {
        // Team 1 is used when no team was ever saved; saveMySelectedTeam writes without a Save
        // call.
        mySelectedTeam = PlayerPrefs.GetInt("mySelectedTeam", 1);
    }

    public static string getPlayerName()
    {
        return PlayerPrefs.GetString("playerName", "You");
    }

    public static int getPlayerAge()
    {
        return PlayerPrefs.GetInt("playerAge", 20);
    }

    public static string getTempPlayerName()
    {
        return PlayerPrefs.GetString("tempPlayerName", string.Empty);
    }

    /// <summary>
    /// defaultValue is returned when "First-Time" has never been stored.
    /// </summary>
    public static int hadUserPlayedFirstTime(int defaultValue)
    {
        return PlayerPrefs.GetInt("First-Time", defaultValue);
    }

    public static void getFistTimePlayed()
    {
        // Reads the same First-Time key as hadUserPlayedFirstTime, with default 0, and stores it
        // in firstTimePlayed instead of returning it.
        firstTimePlayed = PlayerPrefs.GetInt("First-Time", 0);
    }

    public static void setHairs(int number)
    {
        PlayerPrefs.SetInt("Hairs", number);
    }

    public static int getHairs()
    {
        return PlayerPrefs.GetInt("Hairs", 1);
    }

    public static int totalNumberOfMatchesPlayed()
    {
        return PlayerPrefs.GetInt("MatchedPlayed", 0);
    }

    public static void recordAMatchComplete()
    {
        // Reads, adds one and writes back: a stored 4 becomes 5, and a never-stored count goes
        // from the default 0 to 1.
        int played = totalNumberOfMatchesPlayed();
        played = played + 1;
        PlayerPrefs.SetInt("MatchedPlayed", played);
        PlayerPrefs.Save();
    }

    public static int totalNumberOfMatchesWon()
    {
        return PlayerPrefs.GetInt("MatchedWon", 0);
    }

    public static void recordAMatchWon()
    {
        // Same read, add and write pattern as recordAMatchComplete, on the MatchedWon key.
        int won = totalNumberOfMatchesWon();
        won = won + 1;
        PlayerPrefs.SetInt("MatchedWon", won);
        PlayerPrefs.Save();
    }

    #endregion

    #region WorldCup Tournament

    public static void wcSaveWinningTeam()
    {
        // Persists ControllerScript.winningTeam; wcLoadWinningTeam restores it, giving an empty
        // string when nothing was stored.
        PlayerPrefs.SetString("WinningTeam", ControllerScript.winningTeam);
    }

    public static void wcLoadWinningTeam()
    {
        ControllerScript.winningTeam = PlayerPrefs.GetString("WinningTeam", string.Empty);
    }

    public static void wcSavetournamentStaticVariablesValue()
    {
        // With one team or none, nothing is written, not even the wcSave flag, so whatever an
        // earlier call stored stays in place.
        if (wcPlayingTeams.Count > 1)
        {
            PlayerPrefs.SetInt("wcSave", 1);
            PlayerPrefs.SetInt("wcMatchNumber", wcMatchNumber);
            PlayerPrefs.SetInt("wcKOMatchNumber", wcknockoutMatch);
            // Logs both counters as an analytics screen name; for example, match 2 and knockout 1
            // give WC_STATUS_wcMatchNumber_2_wcKOMatchNumber_1.
            GoogleAnalyticsV4.instance.LogScreen("WC_STATUS_wcMatchNumber_" + wcMatchNumber + "_wcKOMatchNumber_" +
                                                 wcknockoutMatch);
            Debug.Log("WC_STATUS_wcMatchNumber_" + wcMatchNumber + "_wcKOMatchNumber_" + wcknockoutMatch);
            GameStorage.wcSave(wcPlayingTeams);
            GameStorage.wcS4Save(wcSFTeams);
            GameStorage.wcFinalSave(wcFinalTeams);
            wcSaveWinningTeam();
            // One Save covers the flag, counters, team lists and winning team written above.
            PlayerPrefs.Save();
        }
    }

    public static void wcLoadtournamentStaticVariablesValue()
    {
        // Copies the flag into wctournamentSave; when the flag is 0 or was never stored, the
        // lists, counters and winning team keep their current in-memory values.
        wctournamentSave = PlayerPrefs.GetInt("wcSave", 0);
        if (wctournamentSave == 1)
        {
            // All three lists are emptied before GameStorage adds the stored teams back.
            wcPlayingTeams.Clear();
            wcSFTeams.Clear();
            wcFinalTeams.Clear();
            wcMatchNumber = PlayerPrefs.GetInt("wcMatchNumber", 0);
            wcknockoutMatch = PlayerPrefs.GetInt("wcKOMatchNumber", 0);
            GameStorage.wcLoad();
            GameStorage.wcSFLoad();
            GameStorage.wcFinalLoad();
            wcLoadWinningTeam();
        }
    }

    public static void wcQuitAndResetStaticVariables()
    {
        // Clears both the in-memory state and the stored flag, counters, winning team and
        // WorldCupUnlock, with no PlayerPrefs.Save call.
        wcPlayingTeams.Clear();
        wcSFTeams.Clear();
        wcKOTeams.Clear();
        wcFinalTeams.Clear();
        wcMatchNumber = 0;
        wctournamentSave = 0;
        wcknockoutMatch = 0;
        PlayerPrefs.SetInt("wcSave", 0);
        PlayerPrefs.SetInt("wcMatchNumber", 0);
        PlayerPrefs.SetInt("wcKOMatchNumber", 0);
        PlayerPrefs.SetString("WinningTeam", string.Empty);
        PlayerPrefs.SetInt("WorldCupUnlock", 0);
    }

    #endregion

    public static void setHealth(int PlayerNUmber, int PLAYER_HEALTH)
    {
        // The key is Health plus the number, so player 1 uses Health1; getHealth returns 1600 for
        // a player never stored.
        PlayerPrefs.SetInt("Health" + PlayerNUmber, PLAYER_HEALTH);
        PlayerPrefs.Save();
    }

    public static int getHealth(int PlayerNumber)
    {
        return PlayerPrefs.GetInt("Health" + PlayerNumber, 1600);
    }

    public static void setStamina(int PlayerNUmber, int PLAYER_STAMINA)
    {
        PlayerPrefs.SetInt("Stamina" + PlayerNUmber, PLAYER_STAMINA);
        PlayerPrefs.Save();
    }

    public static int getStamina(int PlayerNumber)
    {
        // The key is Stamina plus the number, and 450 is returned for a player never stored.
        return PlayerPrefs.GetInt("Stamina" + PlayerNumber, 450);
    }

    public static void setDefence()
    {
        // Writes the current static value without Save, so it should be called after
        // PLAYER_DEFENCE_VALUE has been changed.
        PlayerPrefs.SetFloat("Defence", PLAYER_DEFENCE_VALUE);
    }

    public static void getDefence()
    {
        // Loads into the static field instead of returning a value; 45 is used if nothing was ever
        // set.
        PLAYER_DEFENCE_VALUE = PlayerPrefs.GetFloat("Defence", 45);
    }

    public static void setStrength()
    {
        PlayerPrefs.SetFloat("Strength", PLAYER_STRENGTH_VALUE);
    }

    public static void getStrength()
    {
        // Loads into PLAYER_STRENGTH_VALUE, with 30 used if nothing was ever set.
        PLAYER_STRENGTH_VALUE = PlayerPrefs.GetFloat("Strength", 30);
    }

    public static void loadAllPlayerGymValues()
    {
        // Loads only defence and strength; PLAYER_STAMINA_VALUE is not read here.
        getDefence();
        getStrength();
    }

    public static void unlockItem(string key)
    {
        PlayerPrefs.SetInt(key, 1);
        PlayerPrefs.Save();
    }

    public static bool isItemUnlocked(string key)
    {
        // Only the exact value 1 counts as unlocked, and a missing key reads as 0.
        return PlayerPrefs.GetInt(key, 0) == 1;
    }

    public static void unlockLimitedItems()
    {
        // Marks the Player1 and Player11 keys as unlocked, each with its own Save call.
        unlockItem("Player1");
        unlockItem("Player11");
    }

    public static void unlockItem2(string key, int number)
    {
        PlayerPrefs.SetInt(key, number);
        PlayerPrefs.Save();
    }

    public static bool isItemUnlocked2(string key, int number)
    {
        // Tests the stored value for equality; because a missing key reads as 0, passing 0 returns
        // true for a key that was never set.
        return PlayerPrefs.GetInt(key, 0) == number;
    }

    public static int getAddNumber(string AddNumber)
    {
        return PlayerPrefs.GetInt(AddNumber, 0);
    }

    public static void saveCurrentPlayer(int num)
    {
        PlayerPrefs.SetInt("CurrentPlayer", num);
    }

    public static int getCurrentPlayer()
    {
        // Player 11 is returned when no current player was saved; saveCurrentPlayer writes without
        // a Save call.
        return PlayerPrefs.GetInt("CurrentPlayer", 11);
    }

    public static void wcUnlock(int unlock)
    {
        // Stores whatever int is passed, and isWC_Unlocked returns it unchanged, with default 0.
        PlayerPrefs.SetInt("WorldCupUnlock", unlock);
    }

    public static int isWC_Unlocked()
    {
        return PlayerPrefs.GetInt("WorldCupUnlock", 0);
    }

    public static void koUnlock(int unlock)
    {
        PlayerPrefs.SetInt("KO_Unlock", unlock);
    }

    public static int isKO_Unlocked()
    {
        return PlayerPrefs.GetInt("KO_Unlock", 0);
    }

    public static void getSystemLanguage()
    {
        Debug.Log(Application.systemLanguage);
        // Compares the enum name of the system language with each lang entry, ignoring case;
        // French matches index 1, so 1 is stored. With no match nothing is written, and
        // loadMyLanguage falls back to 0.
        for (int i = 0; i < lang.Length; i++)
            if (Application.systemLanguage.ToString().ToLower() == lang[i].ToLower())
            {
                PlayerPrefs.SetInt("MyLanguage", i);
            }
    }

    public static void saveMyLanguage(int myLanguage)
    {
        PlayerPrefs.SetInt("MyLanguage", myLanguage);
    }

    public static int loadMyLanguage()
    {
        return PlayerPrefs.GetInt("MyLanguage", 0);
    }

    public static void clearAllValues()
    {
        plRoundPoints.Clear();
        aiRoundPoints.Clear();
        totalPlayerPoints = 0;
        totalAIPoints = 0;
    }

    public static bool isSoundOn()
    {
        // Sound counts as on unless soundEnabled holds something other than 1; no method in this
        // class writes that key.
        return (1 == PlayerPrefs.GetInt("soundEnabled", 1));
    }

    public static bool isRedKit()
    {
        // Uses the same isRedKit key as IsRed, with default 1; this returns true only for 1, while
        // IsRed returns the raw int.
        return PlayerPrefs.GetInt("isRedKit", 1) == 1 ? true : false;
    }

    public static int IsRed()
    {
        return PlayerPrefs.GetInt("isRedKit", 1);
    }

    public static bool shouldDisplayAds()
    {
        return PlayerPrefs.GetInt("ADS_KEY", 1) == 1 ? true : false;
    }

    public static void turnOffAds()
    {
        // Writes the same 0 to ADS_KEY as disableAds, so either call turns off both ad checks.
        PlayerPrefs.SetInt("ADS_KEY", 0);
        PlayerPrefs.Save();
    }
}
