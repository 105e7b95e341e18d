/*
 * Logs saved PlayerPrefs values at Start for three key lists set in the inspector, and reads each
 * list with its matching string, float or int getter. A key that is not present gets a
 * type-specific "does not exist" line instead of a default value. After one pass the component's
 * GameObject is destroyed, so the check runs only once.
 */
using UnityEngine;

[System.Serializable]
public class PrintPlayerPrefsResult : MonoBehaviour
{
	public string[] keysToCheckString;
	public string[] keysToCheckFloat;
	public string[] keysToCheckInt;
	
	public virtual void Start()
	{
		if (keysToCheckString.Length > 0)
		{
			for (var i = 0; i < keysToCheckString.Length; i++)
			{
				if (PlayerPrefs.HasKey(keysToCheckString[i]))
				{
					var result = PlayerPrefs.GetString(keysToCheckString[i]);
					print("KEY: " + keysToCheckString[i] + " = " + result);
				} else {
					print("PLAYERPREFS STRING DOES NOT EXIST: " + keysToCheckString[i]);
				}
			}
		}
		if (keysToCheckFloat.Length > 0)
		{
			for (var i = 0; i < keysToCheckFloat.Length; i++)
			{
				if (PlayerPrefs.HasKey(keysToCheckFloat[i]))
				{
					var result = PlayerPrefs.GetFloat(keysToCheckFloat[i]);
					print("KEY: " + keysToCheckFloat[i] + " = " + result);
				} else {
					print("PLAYERPREFS FLOAT DOES NOT EXIST: " + keysToCheckFloat[i]);
				}
			}
		}
		if (keysToCheckInt.Length > 0)
		{
			for (var i = 0; i < keysToCheckInt.Length; i++)
			{
				if (PlayerPrefs.HasKey(keysToCheckInt[i]))
				{
					var result = PlayerPrefs.GetInt(keysToCheckInt[i]);
					print("KEY: " + keysToCheckInt[i] + " = " + result);
				} else {
					print("PLAYERPREFS INT DOES NOT EXIST: " + keysToCheckInt[i]);
				}
			}
		}
		// Removes the whole object, not only this component.
		Destroy(gameObject);
	}
	
	public virtual void Main()
	{
	}
}
