using System;

[Serializable]
public class MenuLevel2 : UnityEngine.MonoBehaviour
{
    public MenuLevel2()
    {
    }

    public virtual void Start()
    {
        // Starting this scene saves the level 2 unlock that Level2Buttn reads.
        UnityEngine.PlayerPrefs.SetInt("NewLevel2Save", 1);
    }

    public virtual void Main()
    {
    }
}
