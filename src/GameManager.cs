/*
 * Holds the state of the running level in a single lazily created instance: the active Level,
 * kills, whether the win spot was reached and how many enemies remain. A scene passes a Level to
 * setupGame or resetGame, then calls startGame with the player's event handler and the win GUI.
 * After that, addKill and greenPositionAchieved feed checkWin, which pauses time and shows the win
 * GUI. The sensitivity setting is also stored here and persisted in PlayerPrefs.
 */
using UnityEngine;

public class GameManager
{

    private GameManager() { }

    private static GameManager _instance = null;
    private Level level;
    private int killsCount = 0;
    private bool winPositionAchieved = false;
    private int remainingEnemiesCount = 0;
    private bool isCurrentMissionDone = false;
    private string sensitivitySetting = string.Empty;
    private vp_FPPlayerEventHandler playerEventHandler;
    private GameObject winGui;
    private const int defaultLevel = 5;

    public static GameManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameManager();
            }

            return _instance;
        }
    }

    public void setupGame(Level l) 
    {
        level = l;
        killsCount = 0;
        winPositionAchieved = false;
		isCurrentMissionDone = false;
        if (vp_TimeUtility.Paused) {
            vp_TimeUtility.Paused = false; 
        }
        if (getSensetivity() == null) {
            setSensetivity("Normal");
        }
    }

    /// <summary>
    /// Same as setupGame except that killsCount is kept, so kills made before the reset still count
    /// toward a kill target.
    /// </summary>
    public void resetGame(Level l) {
        level = l;
        winPositionAchieved = false;
        isCurrentMissionDone = false;
        if (vp_TimeUtility.Paused) {
            vp_TimeUtility.Paused = false; 
        }
        if (getSensetivity() == null) {
            setSensetivity("Normal");
        }
    }

    public Level getCurrentLevel() {
        if (level == null) {
            // With no level set, this falls back to the entry at index 5 of the level list.
            level = Levels.instance.getLevels()[defaultLevel];
        }
        return level;
    }

    /// <summary>
    /// Must run before addKill or showHint, because showHint sends through playerEventHandler.
    /// </summary>
    public void startGame(vp_FPPlayerEventHandler player, GameObject winGuiObject) {
        playerEventHandler = player;
        winGui = winGuiObject;
        updateRemainingEnemiesCount();
    }

    public void addKill() { 
        if (level.killsCount>0) {
            killsCount += 1;
            showHint("kills: " + killsCount);
        } else if (level.occupation) {
            updateRemainingEnemiesCount();
            if (remainingEnemiesCount <= 20) {
                showHint("enemies remaining: " + remainingEnemiesCount);
            }
        }
        NativeController.trackEvent("kill");
        checkWin();
    }

    private void updateRemainingEnemiesCount() {
        // Counts the active EnemyAbstractScript objects on every call instead of tracking deaths.
        remainingEnemiesCount = Object.FindObjectsOfType<EnemyAbstractScript>().Length;
    }

    public void greenPositionAchieved() {
        winPositionAchieved = true;
        checkWin();
    }

    public bool useGreenPosition() {
        return level.winPostion;
    }

    public bool getIsCurrentMissionDone() {
        return isCurrentMissionDone;
    }

    public int getLevelsLifeCount() {
        return level.lifeCount;
    }

    /// <summary>
    /// Each satisfied condition calls doWinAction separately, so a level with several win
    /// conditions can run it more than once in one check.
    /// </summary>
    public void checkWin() {
        if ((level.killsCount>0) && (killsCount>=level.killsCount)) {
            doWinAction();
        }
        if ((level.winPostion) && (winPositionAchieved)) {
            doWinAction();
        }
        // Occupation levels are won once two or fewer enemies remain, not zero.
        if (level.occupation && remainingEnemiesCount <= 2)
        {
            doWinAction();
        }
    }

    void doWinAction() {
        // Unlocks the next level only when this level is the furthest one reached, so replaying
        // level 2 while the current level is 4 leaves progress unchanged.
        if (level.id >= Levels.instance.getCurrentLevelID()) {
            Levels.instance.increaseLevel();
        }
        NativeController.trackEvent("win level " + level.id);
        // Pausing stops play behind the win GUI, and setupGame and resetGame unpause it.
        vp_TimeUtility.Paused = true;
        vp_Utility.Activate(winGui, true);
        isCurrentMissionDone = true;
        if (!RateUsUtil.isRatingDone()) {
            RateUsUtil.showDialog();
        }
    }

    public void showHint(string hint) {
        playerEventHandler.HUDText.Send(hint);
    }

    public void showCurrentLevelsTodo() {
        showHint(level.todo);
    }

    public void setSensetivity(string value) {
        sensitivitySetting = value;
        // Persisted so the choice survives restarts, and getSensetivity reads it back.
        PlayerPrefs.SetString("sensitivity", sensitivitySetting);
        NativeController.trackEvent("set sensitivity " + sensitivitySetting);
    }

    public string getSensetivity() {
        // PlayerPrefs is read only while the cached value is empty, with Normal as the default
        // when no key is stored.
        if (sensitivitySetting == string.Empty) {
            sensitivitySetting = PlayerPrefs.GetString("sensitivity", "Normal");
        }
        return sensitivitySetting;
    }

}
