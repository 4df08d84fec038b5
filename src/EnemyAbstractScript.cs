/*
 * Base class for enemies: dying hides the enemy and reports one kill to GameManager.
 */
using UnityEngine;

public abstract class EnemyAbstractScript : MonoBehaviour
{
    public void die() {
        gameObject.SetActive(false);
        GameManager.instance.addKill();
    }
}
