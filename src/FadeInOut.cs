using System;
using UnityEngine;

[Serializable]
public class FadeInOut : MonoBehaviour
{
    public static int fadeDir;
    public static float fadeSpeed;
    public Texture2D fadeOutTexture;
    public float alpha;

    /// <summary>
    /// Moves alpha by fadeDir x fadeSpeed a second, kept within 0 and 1, and draws fadeOutTexture
    /// over the whole screen at that alpha. The level ends set fadeDir to 1 to fade out.
    /// </summary>
    public virtual void OnGUI()
    {
        alpha = Math.Max(0f, Math.Min(1f, alpha + fadeDir * fadeSpeed * Time.deltaTime));
        var color = GUI.color;
        color.a = alpha;
        GUI.color = color;
        GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), fadeOutTexture);
    }

    public virtual void Main()
    {
    }
}
