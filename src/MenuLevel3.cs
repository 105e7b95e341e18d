/*
 * On Start, this writes NewLevel3Save = 1, which unlocks the level-three menu button.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuLevel3 : MonoBehaviour
{
    public MenuLevel3()
    {
    }

    public virtual void Start()
    {
        PlayerPrefs.SetInt("NewLevel3Save", 1);
    }

    public virtual void Main()
    {
    }
}
