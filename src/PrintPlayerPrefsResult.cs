using UnityEngine;

[System.Serializable]
public class PrintPlayerPrefsResult : MonoBehaviour
{
	public string[] keysToCheckString;
	public string[] keysToCheckFloat;
	public string[] keysToCheckInt;
	
	/// <summary>
	/// Logs each listed key as a string, float or int, reporting missing keys instead of reading a
	/// default, and then destroys its own GameObject so this runs once.
	/// </summary>
	public virtual void Start()
	{
		var i = 0;
		string[] stringArray = null;
		string[] floatArray = null;
		string[] intArray = null;
		
		// An empty list skips its section.
		if (keysToCheckString.Length > 0)
		{
			stringArray = this.keysToCheckString;
			for (i = 0; i < stringArray.Length; i++)
			{
				if (PlayerPrefs.HasKey(stringArray[i]))
				{
					var result = PlayerPrefs.GetString(stringArray[i]);
					print("KEY: " + stringArray[i] + " = " + result);
				} else {
					print("PLAYERPREFS STRING DOES NOT EXIST: " + stringArray[i]);
				}
			}
		}
		if (keysToCheckFloat.Length > 0)
		{
			floatArray = this.keysToCheckFloat;
			for (i = 0; i < floatArray.Length; i++)
			{
				if (PlayerPrefs.HasKey(floatArray[i]))
				{
					float result2 = PlayerPrefs.GetFloat(floatArray[i]);
					print("KEY: " + floatArray[i] + " = " + result2);
				} else {
					print("PLAYERPREFS FLOAT DOES NOT EXIST: " + floatArray[i]);
				}
			}
		}
		if (keysToCheckInt.Length > 0)
		{
			intArray = this.keysToCheckInt;
			for (i = 0; i < intArray.Length; i++)
			{
				if (PlayerPrefs.HasKey(intArray[i]))
				{
					var result3 = PlayerPrefs.GetInt(intArray[i]);
					print("KEY: " + intArray[i] + " = " + result3);
				} else {
					print("PLAYERPREFS INT DOES NOT EXIST: " + intArray[i]);
				}
			}
		}
		// Destroying the GameObject removes this component as well, so the checks never repeat.
		Destroy(gameObject);
	}
	
	public virtual void Main()
	{
	}
}
