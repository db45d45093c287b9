/*
 * Shows a "Game paused" label while the app lacks focus or is paused; the latest focus or pause
 * event decides.
 */
using UnityEngine;

public class AppPaused : MonoBehaviour
{
    public bool isPaused;
    void OnGUI()
    {
        if (isPaused)
        {
            GUI.Label(new Rect(100, 100, 250, 230), "Game paused");
        }
    }
    void OnApplicationFocus(bool focusStatus)
    {
        isPaused = !focusStatus;
    }

    void OnApplicationPause(bool pauseStatus)
    {
        isPaused = pauseStatus;
    }
}
