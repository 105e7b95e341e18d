/*
 * Clicking this object's collider loads the "Load0" scene at once.
 */
using System;
using UnityEngine;

[Serializable]
public class Tuto : MonoBehaviour
{
    public virtual void OnMouseDown()
    {
        Application.LoadLevel("Load0");
    }

    public virtual void Main()
    {
    }
}
