/*
 * When the player comes within 5 units of this object, shows thisObject, sets the shared FadeInOut
 * fade direction and speed, and loads the "end" scene four seconds later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class END : MonoBehaviour
{
    public Transform player;
    public Transform playerTarget;
    public GameObject thisObject;

    public virtual void Update()
    {
        // The distance is checked every frame.
        if (Vector3.Distance(transform.position, player.position) < 5)
            StartCoroutine(dead());
    }

    public virtual IEnumerator dead()
    {
        thisObject.active = true;
        FadeInOut.fadeDir = 1;
        FadeInOut.fadeSpeed = 0.2f;
        yield return new WaitForSeconds(4);
        Application.LoadLevel("end");
    }

    public virtual void Main()
    {
    }
}
