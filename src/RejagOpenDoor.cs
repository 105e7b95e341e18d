using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class RejagOpenDoor : MonoBehaviour
{
    public GameObject Door;
    public AnimationClip DoorOpen;
    public AnimationClip DoorClose;
    public bool dclosed = true;
    public GameObject thisObjects;

    /// <summary>
    /// Plays Open while dclosed is set, otherwise Close. Each waits for its own clip's length, then flips
    /// dclosed and deactivates thisObjects.
    /// </summary>
    public virtual void opendoor()
    {
        if (dclosed)
            StartCoroutine(Open());
        else
            StartCoroutine(Close());
    }

    public virtual IEnumerator Open()
    {
        Door.animation.clip = DoorOpen;
        Door.animation.Play();
        yield return new WaitForSeconds(DoorOpen.length);
        dclosed = false;
        thisObjects.active = false;
    }

    public virtual IEnumerator Close()
    {
        Door.animation.clip = DoorClose;
        Door.animation.Play();
        yield return new WaitForSeconds(DoorClose.length);
        dclosed = true;
        thisObjects.active = false;
    }

    public virtual void Main()
    {
    }
}
