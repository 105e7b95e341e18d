/*
 * Swaps the screen's texture and sound when any collider enters or leaves its trigger: on entry it
 * shows screen[1], plays the attached audio and activates flashlightLight; on exit it puts back
 * screen[0], stops the audio and hides the light.
 */
using System;
using UnityEngine;

[Serializable]
public class screen_trigger_on : MonoBehaviour
{
    public Texture[] screen = new Texture[2];
    public AudioClip TV_noise_audio;
    public GameObject flashlightLight;
    public bool flashlightBoolean = true;

    public virtual void Start()
    {
    }

    public virtual void OnTriggerEnter(Collider obj)
    {
        renderer.material.mainTexture = screen[1];
        audio.Play();
        flashlightLight.active = true;
    }

    public virtual void OnTriggerExit(Collider obj)
    {
        renderer.material.mainTexture = screen[0];
        audio.Stop();
        flashlightLight.active = false;
    }

    public virtual void Main()
    {
    }
}
