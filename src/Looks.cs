/*
 * Every frame this turns the object so that its forward axis points at playerTarget.
 */
using System;
using UnityEngine;

[Serializable]
public class Looks : MonoBehaviour
{
    public Transform playerTarget;

    public Looks()
    {
    }

    public virtual void Update()
    {
        transform.LookAt(playerTarget);
    }

    public virtual void Main()
    {
    }
}
