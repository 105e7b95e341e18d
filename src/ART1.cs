/*
 * pickup only activates the linked object, and the picked object is left in the scene.
 */
using System;
using UnityEngine;

[Serializable]
public class ART1 : MonoBehaviour
{
    public GameObject thisObject;
    public GameObject thisObjects;

    public ART1()
    {
    }

    public virtual void pickup()
    {
        thisObjects.active = true;
    }

    public virtual void Main()
    {
    }
}
