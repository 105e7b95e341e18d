/*
 * pickup shows doors 1 and 2, hides doors 3 and 4, reveals one more object, then destroys the
 * picked object.
 */
using System;
using UnityEngine;

[Serializable]
public class DoorOpenLevel1 : MonoBehaviour
{
    public GameObject thisObject;
    public GameObject thisObjects;
    public GameObject thisObjectDoor1;
    public GameObject thisObjectDoor2;
    public GameObject thisObjectDoor3;
    public GameObject thisObjectDoor4;

    public DoorOpenLevel1()
    {
    }

    public virtual void pickup()
    {
        thisObjectDoor1.active = true;
        thisObjectDoor2.active = true;
        thisObjectDoor3.active = false;
        thisObjectDoor4.active = false;
        thisObjects.active = true;
        // This step is last because destroying an object that carries this script also removes
        // this component.
        DestroyImmediate(thisObject);
    }

    public virtual void Main()
    {
    }
}
