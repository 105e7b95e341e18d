/*
 * pickup does the same swap with three doors: doors 1 and 2 appear, door 3 disappears, and the
 * picked object is destroyed.
 */
using System;
using UnityEngine;

[Serializable]
public class DoorOpenLevel2 : MonoBehaviour
{
    public GameObject thisObject;
    public GameObject thisObjectDoor1;
    public GameObject thisObjectDoor2;
    public GameObject thisObjectDoor3;

    public DoorOpenLevel2()
    {
    }

    public virtual void pickup()
    {
        thisObjectDoor1.active = true;
        thisObjectDoor2.active = true;
        thisObjectDoor3.active = false;
        DestroyImmediate(thisObject);
    }

    public virtual void Main()
    {
    }
}
