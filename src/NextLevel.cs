/*
 * Any collider that enters this trigger loads the selectlevel scene, and the collider is not
 * checked.
 */
using System;
using UnityEngine;

[Serializable]
public class NextLevel : MonoBehaviour
{
    public NextLevel()
    {
    }

    public virtual void OnTriggerEnter(Collider tr)
    {
        Application.LoadLevel("selectlevel");
    }

    public virtual void Main()
    {
    }
}
