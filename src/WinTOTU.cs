/*
 * Once the player is within 100 units of this object, sets the shared FadeInOut fade direction and
 * speed and loads "MainMenu" three seconds later; the distance check runs every frame.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class WinTOTU : MonoBehaviour
{
    public Transform player;
    public Transform playerTarget;

    public virtual void Update()
    {
        if (Vector3.Distance(transform.position, player.position) < 100)
            StartCoroutine(dead());
    }

    public virtual IEnumerator dead()
    {
        FadeInOut.fadeDir = 1;
        FadeInOut.fadeSpeed = 0.2f;
        yield return new WaitForSeconds(3);
        Application.LoadLevel("MainMenu");
    }

    public virtual void Main()
    {
    }
}
