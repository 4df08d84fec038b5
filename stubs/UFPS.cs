// Stand-in for the UFPS first-person kit, which can't be had here: only the members the project calls.
using UnityEngine;

public class vp_FPPlayerEventHandler : MonoBehaviour
{
    public HUDMessage HUDText = new HUDMessage();

    public class HUDMessage
    {
        public string last;

        public void Send(string text)
        {
            last = text;
            Debug.Log("HUD: " + text);
        }
    }
}

public static class vp_TimeUtility
{
    public static bool Paused;
}

public static class vp_Utility
{
    public static void Activate(GameObject gameObject, bool active)
    {
        gameObject.SetActive(active);
    }
}
