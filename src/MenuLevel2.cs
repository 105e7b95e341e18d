/*
 * On Start, this writes NewLevel2Save = 1, which unlocks the level-two menu button.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuLevel2 : MonoBehaviour
{
    public MenuLevel2()
    {
    }

    public virtual void Start()
    {
        PlayerPrefs.SetInt("NewLevel2Save", 1);
    }

    public virtual void Main()
    {
    }
}
