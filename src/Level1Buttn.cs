/*
 * Releasing the mouse over this object loads the Load1 scene, with no unlock check.
 */
using System;
using UnityEngine;

[Serializable]
public class Level1Buttn : MonoBehaviour
{
    public Level1Buttn()
    {
    }

    public virtual void OnMouseUp()
    {
        Application.LoadLevel("Load1");
    }

    public virtual void Main()
    {
    }
}
