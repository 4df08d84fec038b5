/*
 * Runs the level flow through the shared GameManager instance, with PlayerPrefs and the stub's
 * component list also shared across tests. Each test gets a fresh player, win screen and four
 * soldiers. play() sets up a level and starts it as a scene would, and Dispose deactivates the
 * soldiers afterwards.
 */
using System;
using UnityEngine;
using Xunit;

public class GameTests : IDisposable
{
    private vp_FPPlayerEventHandler player = new vp_FPPlayerEventHandler();
    private GameObject winGui = new GameObject();
    private SoldierScript[] enemies = { new(), new(), new(), new() };

    /// <summary>
    /// Hides the win screen between setup and Start, so any later true activeSelf comes from this
    /// round.
    /// </summary>
    private void play(Level level) {
        GameManager.instance.setupGame(level);
        winGui.SetActive(false);
        new LevelStart { player = player, winGui = winGui }.Start();
    }

    /// <summary>
    /// Inactive soldiers drop out of the stub's FindObjectsOfType results, so this test's soldiers
    /// are no longer active when the next test runs.
    /// </summary>
    public void Dispose() {
        foreach (SoldierScript enemy in enemies) {
            enemy.gameObject.SetActive(false);
        }
    }

    [Fact]
    public void menuSetsUpOnlyOpenLevels() {
        LevelMenu menu = new LevelMenu { levelObjects = new LevelObject[6] };
        for (int i = 0; i < 6; i++) {
            menu.levelObjects[i] = new LevelObject { transparent = new GameObject(), title = new TextMesh() };
        }
        menu.Start();
        menu.chooseLevel(menu.levelObjects[0]);
        Assert.Equal("Level 1", menu.levelObjects[0].title.text);
        // The index equals the unlocked id, so it holds the next level. With id 1 this is level 2,
        // which is locked, so the choice is ignored and level 1 stays current.
        menu.chooseLevel(menu.levelObjects[Levels.instance.getCurrentLevelID()]);
        Assert.Same(Levels.instance.getLevels()[0], GameManager.instance.getCurrentLevel());
    }

    [Fact]
    public void killTargetWinsOnceAndUnlocksNextLevel() {
        int current = Levels.instance.getCurrentLevelID();
        play(new Level { id = current, killsCount = 2, todo = "kill 2" });
        Assert.Equal("kill 2", player.HUDText.last);
        enemies[0].die();
        Assert.False(winGui.activeSelf);
        enemies[1].die();
        Assert.Equal("kills: 2", player.HUDText.last);
        GameManager.instance.checkWin();
        Assert.True(winGui.activeSelf && vp_TimeUtility.Paused && RateUsUtil.isRatingDone());
        Assert.Equal(current + 1, Levels.instance.getCurrentLevelID());
        // Replaying level 1, which is below the unlocked id, and winning it must not raise the
        // unlocked id again.
        play(new Level { id = 1, killsCount = 1 });
        enemies[2].die();
        Assert.True(winGui.activeSelf);
        Assert.Equal(current + 1, Levels.instance.getCurrentLevelID());
    }

    [Fact]
    public void occupationWinsWithTwoEnemiesLeft() {
        play(new Level { id = 1, occupation = true });
        enemies[0].die();
        Assert.Equal("enemies remaining: 3", player.HUDText.last);
        Assert.False(winGui.activeSelf);
        // The second death leaves two of the four soldiers alive, and the test expects the win at
        // that point.
        enemies[1].die();
        Assert.True(winGui.activeSelf);
    }

    [Fact]
    public void greenPositionWinsOnlyWhereUsed() {
        // On a kill-target level, reaching the green position must not bring a win.
        play(new Level { id = 1, killsCount = 5 });
        GameManager.instance.greenPositionAchieved();
        Assert.False(winGui.activeSelf);
        play(new Level { id = 1, winPostion = true });
        GameManager.instance.greenPositionAchieved();
        Assert.True(winGui.activeSelf);
    }

    [Fact]
    public void resetGameKeepsKills() {
        Level level = new Level { id = 1, killsCount = 3 };
        play(level);
        enemies[0].die();
        // The reset happens mid-level. The kill count carries over, so the next death is reported
        // as the second kill.
        GameManager.instance.resetGame(level);
        enemies[1].die();
        Assert.Equal("kills: 2", player.HUDText.last);
    }

    [Fact]
    public void sensitivityIsSavedAndNormalByDefault() {
        // Relies on no earlier test having saved a sensitivity, since PlayerPrefs lasts for the
        // whole process here.
        Assert.Equal("Normal", GameManager.instance.getSensetivity());
        GameManager.instance.setSensetivity("High");
        Assert.Equal("High", PlayerPrefs.GetString("sensitivity", ""));
    }
}
