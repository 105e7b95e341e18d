/*
 * Pressing the mouse on this object's collider loads the MainMenu scene, replacing the current
 * one.
 */
using System;
using UnityEngine;

[Serializable]
public class Back : MonoBehaviour
{
    public Back()
    {
    }

    public virtual void OnMouseDown()
    {
        Application.LoadLevel("MainMenu");
    }

    public virtual void Main()
    {
    }
}
