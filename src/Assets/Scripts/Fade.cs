/*
 * Draws a full-screen texture whose alpha moves toward 0 or 1 on each GUI pass. BeginFade sets the
 * direction.
 */
using UnityEngine;

public class Fade : MonoBehaviour
{
    public Texture2D fadeOutTexture;
    public float fadeSpeed = 0.8f;
    /// <summary>
    /// A negative GUI.depth draws this texture above other OnGUI content.
    /// </summary>
    private int sorting = -1000;
    private float alpha = 1f;
    private int fadeDir = -1;

    private void OnGUI()
    {
        // With fadeSpeed 0.8, going from 1 to 0 takes about 1.25 seconds of deltaTime.
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);

        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
        GUI.depth = sorting;

        GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), fadeOutTexture);
    }

    public float BeginFade(int direction)
    {
        fadeDir = direction;
        return fadeSpeed;
    }

    private void OnLevelWasLoaded()
    {
        BeginFade(-1);
    }
}
