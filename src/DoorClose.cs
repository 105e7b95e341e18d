/*
 * Keeps a door's state as a flag that starts closed, and opendoor toggles it by going through Open
 * or Close.
 */
using System;
using UnityEngine;

[Serializable]
public class DoorClose : MonoBehaviour
{
    public GameObject Door;
    public bool dclosed;

    public DoorClose()
    {
        dclosed = true;
    }

    public virtual void opendoor()
    {
        if (dclosed)
        {
            Open();
            return;
        }

        Close();
    }

    public virtual void Open()
    {
        dclosed = false;
    }

    public virtual void Close()
    {
        dclosed = true;
    }

    public virtual void Main()
    {
    }
}
