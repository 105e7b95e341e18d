/*
 * When the player comes within 10 units of this object, sets the shared FadeInOut fade direction
 * and speed and returns to the "selectlevel" scene four seconds later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ae : MonoBehaviour
{
    public Transform player;
    public Transform playerTarget;

    public virtual void Update()
    {
        if (Vector3.Distance(transform.position, player.position) < 10)
            StartCoroutine(dead());
    }

    public virtual IEnumerator dead()
    {
        FadeInOut.fadeDir = 1;
        FadeInOut.fadeSpeed = 0.2f;
        yield return new WaitForSeconds(4);
        Application.LoadLevel("selectlevel");
    }

    public virtual void Main()
    {
    }
}
