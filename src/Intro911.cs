/*
 * Waits eleven seconds after the scene starts, then loads the "MainMenuSvet" scene synchronously.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Intro911 : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(11);
        Application.LoadLevel("MainMenuSvet");
    }

    public virtual void Main()
    {
    }
}
