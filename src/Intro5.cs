/*
 * Waits four seconds after the scene starts, then loads the "tatu" scene asynchronously and waits
 * for the load to finish.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Intro5 : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(4);
        AsyncOperation async = Application.LoadLevelAsync("tatu");
        yield return async;
    }

    public virtual void Main()
    {
    }
}
