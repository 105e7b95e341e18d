/*
 * When pickup runs, it hides two linked objects, shows a third, and then destroys the picked
 * object with DestroyImmediate.
 */
using System;
using UnityEngine;

[Serializable]
public class ART : MonoBehaviour
{
    public GameObject thisObject;
    public GameObject thisObjects;
    public GameObject thisObjects1;
    public GameObject thisObjects2;

    public ART()
    {
    }

    public virtual void pickup()
    {
        thisObjects.active = false;
        thisObjects2.active = false;
        thisObjects1.active = true;
        DestroyImmediate(thisObject);
    }

    public virtual void Main()
    {
    }
}
