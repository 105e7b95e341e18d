/*
 * pickup activates two linked objects, then destroys the picked object with DestroyImmediate so it
 * is gone within the same frame.
 */
using System;
using UnityEngine;

[Serializable]
public class ARTTATU : MonoBehaviour
{
    public GameObject thisObject;
    public GameObject thisObjects;
    public GameObject thisObjects1;

    public ARTTATU()
    {
    }

    public virtual void pickup()
    {
        thisObjects.active = true;
        thisObjects1.active = true;
        DestroyImmediate(thisObject);
    }

    public virtual void Main()
    {
    }
}
