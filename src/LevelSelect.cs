/*
 * Pressing the mouse on this object's collider loads the selectlevel scene immediately.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelSelect : MonoBehaviour
{
    public LevelSelect()
    {
    }

    public virtual void OnMouseDown()
    {
        Application.LoadLevel("selectlevel");
    }

    public virtual void Main()
    {
    }
}
