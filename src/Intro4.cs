/*
 * Waits four seconds after the scene starts, then loads "Level3" asynchronously and waits for the
 * load to finish.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Intro4 : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(4);
        AsyncOperation async = Application.LoadLevelAsync("Level3");
        yield return async;
    }

    public virtual void Main()
    {
    }
}
