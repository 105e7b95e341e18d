/*
 * This level-two button turns gray on hover, and both hiding the lock overlay and loading Load2
 * need NewLevel2Save to be 1.
 */
using System;
using UnityEngine;

[Serializable]
public class Level2Buttn : MonoBehaviour
{
    public Level2Buttn()
    {
    }

    public virtual void Start()
    {
        // A missing key reads as 0, so level two starts locked.
        if (PlayerPrefs.GetInt("NewLevel2Save") == 1)
        {
            GameObject.Find("Level2Locked").renderer.enabled = false;
        }
    }

    public virtual void OnMouseEnter()
    {
        renderer.material.color = Color.gray;
    }

    public virtual void OnMouseExit()
    {
        renderer.material.color = Color.white;
    }

    public virtual void OnMouseUp()
    {
        if (PlayerPrefs.GetInt("NewLevel2Save") == 1)
        {
            Application.LoadLevel("Load2");
        }
    }

    public virtual void Main()
    {
    }
}
