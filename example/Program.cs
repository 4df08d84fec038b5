/*
 * Plays one short session: it fills the six-slot level menu and picks level 1, starts play with
 * five soldiers, kills them all, and logs whether the win screen showed and which level is now
 * unlocked.
 */
using UnityEngine;

LevelMenu menu = new LevelMenu { levelObjects = new LevelObject[6] };
for (int i = 0; i < 6; i++) {
    // Each slot needs both an overlay and a title, because LevelMenu.Start writes to both.
    menu.levelObjects[i] = new LevelObject { transparent = new GameObject(), title = new TextMesh() };
}
menu.Start();
menu.chooseLevel(menu.levelObjects[0]);

LevelStart levelStart = new LevelStart { player = new vp_FPPlayerEventHandler(), winGui = new GameObject() };
levelStart.winGui.SetActive(false);
// Five soldiers, matching level 1's target of five kills.
SoldierScript[] enemies = { new(), new(), new(), new(), new() };
levelStart.Start();
foreach (SoldierScript enemy in enemies) {
    enemy.die();
}
Debug.Log("win screen shown: " + levelStart.winGui.activeSelf);
Debug.Log("unlocked level: " + Levels.instance.getCurrentLevelID());
