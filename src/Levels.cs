/*
 * Keeps a fixed table of six levels and the unlocked level id, which is stored in PlayerPrefs
 * under "currentLevel".
 */
using UnityEngine;

public class Levels
{
    /// <summary>
    /// A single shared instance, used by the menu, the example and the tests.
    /// </summary>
    public static Levels instance = new Levels();

    /// <summary>
    /// Ids equal index + 1, which LevelMenu depends on. Levels 1 and 4 use a kill target, 2 and 5 a
    /// position to reach, and 3 and 6 clearing the base. Lives fall from 3 to 1.
    /// </summary>
    private Level[] levels = {
        new Level { id = 1, killsCount = 5, lifeCount = 3, todo = "Kill 5 enemies" },
        new Level { id = 2, winPostion = true, lifeCount = 3, todo = "Reach the green position" },
        new Level { id = 3, occupation = true, lifeCount = 3, todo = "Clear the base" },
        new Level { id = 4, killsCount = 10, lifeCount = 2, todo = "Kill 10 enemies" },
        new Level { id = 5, winPostion = true, lifeCount = 2, todo = "Reach the green position" },
        new Level { id = 6, occupation = true, lifeCount = 1, todo = "Clear the base" },
    };

    /// <summary>
    /// Returns the array itself, so any change to an entry changes the shared table.
    /// </summary>
    public Level[] getLevels() {
        return levels;
    }

    public int getCurrentLevelID() {
        // Gives 1 when nothing has been saved, so level 1 is always open.
        return PlayerPrefs.GetInt("currentLevel", 1);
    }

    public void increaseLevel() {
        // No upper limit is applied: from 6 it stores 7.
        PlayerPrefs.SetInt("currentLevel", getCurrentLevelID() + 1);
    }
}
