/*
 * Pairs menu slot i with level i, labels it with the level id, and shows the slot's overlay when
 * the level is above the unlocked id. Choosing a slot sets up the game only if its overlay is
 * hidden.
 */
using UnityEngine;

public class LevelMenu : MonoBehaviour
{
    public LevelObject[] levelObjects;

    public void Start() {
        for (int i = 0; i < levelObjects.Length; i++) {
            // Slot i takes the level at index i, so there can be no more slots than levels.
            Level level = Levels.instance.getLevels()[i];
            levelObjects[i].level = level;
            levelObjects[i].title.text = "Level " + level.id;
            levelObjects[i].transparent.SetActive(level.id > Levels.instance.getCurrentLevelID());
        }
    }

    public void chooseLevel(LevelObject levelObject) {
        if (!levelObject.transparent.activeSelf) {
            GameManager.instance.setupGame(levelObject.level);
        }
    }
}
