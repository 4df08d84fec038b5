/*
 * Logs a rating prompt and saves a flag in PlayerPrefs, which isRatingDone reads back.
 */
using UnityEngine;

public class RateUsUtil
{
    public static bool isRatingDone() {
        return PlayerPrefs.GetInt("ratingDone", 0) == 1;
    }

    public static void showDialog() {
        Debug.Log("Enjoying the game? Please rate us!");
        PlayerPrefs.SetInt("ratingDone", 1);
    }
}
