/*
 * On Start, passes the player and win screen to GameManager's startGame, then asks it to show the
 * current level's objective.
 */
using UnityEngine;

public class LevelStart : MonoBehaviour
{
    public vp_FPPlayerEventHandler player;
    public GameObject winGui;

    public void Start() {
        GameManager.instance.startGame(player, winGui);
        GameManager.instance.showCurrentLevelsTodo();
    }
}
