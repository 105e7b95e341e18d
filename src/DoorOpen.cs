/*
 * Toggles a door between open and closed by playing one of two animation clips on the Door object,
 * and tracks which state it is in with dclosed.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DoorOpen : MonoBehaviour
{
    public GameObject Door;
    public AnimationClip bf;
    public AnimationClip DoorClose;
    public bool dclosed = true;

    public virtual void opendoor()
    {
        if (dclosed)
            StartCoroutine(Open());
        else
            StartCoroutine(Close());
    }

    public virtual IEnumerator Open()
    {
        Door.animation.clip = bf;
        Door.animation.Play();
        // dclosed changes only after the clip's full length has passed, so calling opendoor
        // mid-animation starts the same clip again.
        yield return new WaitForSeconds(bf.length);
        dclosed = false;
    }

    public virtual IEnumerator Close()
    {
        Door.animation.clip = DoorClose;
        Door.animation.Play();
        yield return new WaitForSeconds(DoorClose.length);
        dclosed = true;
    }

    public virtual void Main()
    {
    }
}
