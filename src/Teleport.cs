/*
 * Moves this object to target or target1 when it enters a trigger tagged teleport or teleport1,
 * playing pickSound first.
 */
using System;
using UnityEngine;

[Serializable]
public class Teleport : MonoBehaviour
{
    public Transform target;
    public Transform target1;
    public AudioClip pickSound;
    public AudioSource audioEnter;

    public Teleport()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "teleport")
        {
            audioEnter.audio.clip = pickSound;
            audioEnter.Play();
            transform.position = target.position;
        }

        // A single tag can match only one of the two checks, so at most one jump happens per
        // contact.
        if (col.gameObject.tag == "teleport1")
        {
            audioEnter.audio.clip = pickSound;
            audioEnter.Play();
            transform.position = target1.position;
        }
    }

    public virtual void Main()
    {
    }
}
