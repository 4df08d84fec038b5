/*
 * Reports a named event by writing it to the debug log.
 */
using UnityEngine;

public class NativeController
{
    public static void trackEvent(string name) {
        Debug.Log("event: " + name);
    }
}
