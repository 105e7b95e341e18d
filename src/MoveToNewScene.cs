/*
 * Checks the dialog system's ended flag on every physics step, then loads the named level if one
 * is set.
 */
using UnityEngine;

[System.Serializable]
public class MoveToNewScene : MonoBehaviour
{
	public string levelToLoad;
	
	public virtual void FixedUpdate()
	{
		if (DialogUI.ended)
			if (levelToLoad != string.Empty)
				Application.LoadLevel(levelToLoad);
	}
	
	public virtual void Main()
	{
	}
}
