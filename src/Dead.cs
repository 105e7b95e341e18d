/*
 * Waits four seconds after the scene starts, then loads the "selectlevel" scene asynchronously and
 * waits for the load to finish.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Dead : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(4);
        AsyncOperation async = Application.LoadLevelAsync("selectlevel");
        yield return async;
    }

    public virtual void Main()
    {
    }
}
