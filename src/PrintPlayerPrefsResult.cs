using UnityEngine;
using Boo.Lang.Runtime;
using System;
using UnityScript.Lang;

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
		if (Extensions.get_length((Array)keysToCheckString) > 0)
		{
			stringArray = this.keysToCheckString;
			for (i = 0; (i < ((Array)stringArray).Length); i++)
			{
				if (PlayerPrefs.HasKey(stringArray[i]))
				{
					var result = PlayerPrefs.GetString(stringArray[i]);
					print(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("KEY: ", stringArray[i]), " = "), result));
				} else {
					print(RuntimeServices.op_Addition("PLAYERPREFS STRING DOES NOT EXIST: ", stringArray[i]));
				}
			}
		}
		if (Extensions.get_length((Array)keysToCheckFloat) > 0)
		{
			floatArray = this.keysToCheckFloat;
			for (i = 0; (i < ((Array)floatArray).Length); i++)
			{
				if (PlayerPrefs.HasKey(floatArray[i]))
				{
					float result2 = PlayerPrefs.GetFloat(floatArray[i]);
					print(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("KEY: ", floatArray[i]), " = "), (object)result2));
				} else {
					print(RuntimeServices.op_Addition("PLAYERPREFS FLOAT DOES NOT EXIST: ", floatArray[i]));
				}
			}
		}
		if (Extensions.get_length((Array)keysToCheckInt) > 0)
		{
			intArray = this.keysToCheckInt;
			for (i = 0; (i < ((Array)intArray).Length); i++)
			{
				if (PlayerPrefs.HasKey(intArray[i]))
				{
					var result3 = PlayerPrefs.GetInt(intArray[i]);
					print(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("KEY: ", intArray[i]), " = "), (object)result3));
				} else {
					print(RuntimeServices.op_Addition("PLAYERPREFS INT DOES NOT EXIST: ", intArray[i]));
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
