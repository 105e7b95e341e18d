/*
 * Opens an external store page URL, sets the shared FadeInOut fade direction and speed, and two
 * seconds later loads the "MainMenu" scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Lite : MonoBehaviour
{
    public virtual IEnumerator lite()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.fullgame");
        FadeInOut.fadeDir = 1;
        FadeInOut.fadeSpeed = 0.2f;
        yield return new WaitForSeconds(2);
        Application.LoadLevel("MainMenu");
    }

    public virtual void Main()
    {
    }
}
