/*
 * A Light button on the screen flips flashlightBoolean and plays flashlightSound, and Update
 * copies the flag onto the light object every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class f : MonoBehaviour
{
    public GameObject flashlightLight;
    public AudioClip flashlightSound;
    public AudioSource audioEnter;
    public bool flashlightBoolean;

    public f()
    {
        flashlightBoolean = true;
    }

    public virtual void OnGUI()
    {
        // The button is 70 by 60 pixels near the top-left corner, in GUI coordinates where y grows
        // downward.
        if (GUI.Button(new Rect(5f, 5f, 70f, 60f), "Light"))
        {
            flashlightBoolean = !flashlightBoolean;
            audioEnter.audio.clip = flashlightSound;
            audioEnter.Play();
        }
    }

    public virtual void Update()
    {
        if (flashlightBoolean)
        {
            flashlightLight.active = true;
        }

        if (!flashlightBoolean)
        {
            flashlightLight.active = false;
        }
    }

    public virtual void Main()
    {
    }
}
