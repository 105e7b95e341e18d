/*
 * Loads the Hospitle scene as soon as this component's Start runs.
 */
using System;
using UnityEngine;

[Serializable]
public class Load : MonoBehaviour
{
    public Load()
    {
    }

    public virtual void Start()
    {
        Application.LoadLevel("Hospitle");
    }

    public virtual void Main()
    {
    }
}
