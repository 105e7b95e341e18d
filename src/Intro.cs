/*
 * Waits eleven seconds, loads the "MainMenu" scene asynchronously, and logs a message once the
 * load operation completes.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Intro : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(11);
        AsyncOperation async = Application.LoadLevelAsync("MainMenu");
        yield return async;
        Debug.Log("Loading complete");
    }

    public virtual void Main()
    {
    }
}
