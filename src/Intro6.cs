/*
 * Waits two seconds after the scene starts, then loads "Level4" synchronously.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Intro6 : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(2);
        Application.LoadLevel("Level4");
    }

    public virtual void Main()
    {
    }
}
