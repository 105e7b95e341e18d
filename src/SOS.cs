/*
 * Waits seven seconds after the scene starts, then loads the "MainMenu" scene asynchronously and
 * waits for the load to finish.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SOS : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(7);
        AsyncOperation async = Application.LoadLevelAsync("MainMenu");
        yield return async;
    }

    public virtual void Main()
    {
    }
}
