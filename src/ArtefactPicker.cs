/*
 * pickup reveals one linked object and removes the picked object at once instead of at the end of
 * the frame.
 */
using System;
using UnityEngine;

[Serializable]
public class ArtefactPicker : MonoBehaviour
{
    public GameObject thisObject;
    public GameObject thisObjects;

    public ArtefactPicker()
    {
    }

    public virtual void pickup()
    {
        thisObjects.active = true;
        DestroyImmediate(thisObject);
    }

    public virtual void Main()
    {
    }
}
