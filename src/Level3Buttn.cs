/*
 * This level-three button turns gray on hover, and both hiding the lock overlay and loading Load3
 * need NewLevel3Save to be 1.
 */
using System;
using UnityEngine;

[Serializable]
public class Level3Buttn : MonoBehaviour
{
    public Level3Buttn()
    {
    }

    public virtual void Start()
    {
        // A missing key reads as 0, so level three starts locked.
        if (PlayerPrefs.GetInt("NewLevel3Save") == 1)
        {
            GameObject.Find("Level3Locked").renderer.enabled = false;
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
        if (PlayerPrefs.GetInt("NewLevel3Save") == 1)
        {
            Application.LoadLevel("Load3");
        }
    }

    public virtual void Main()
    {
    }
}
