/*
 * Draws an on-screen demo menu, shown only when DialogUI reports that the dialog has ended, for
 * switching token save slots and running token save, load and delete actions. Each slot button
 * passes a prefix to DialogUI and copies it into currentSaveSlot, which serves only as the
 * displayed label. Token values and file actions run by launching assigned dialog objects, and in
 * the editor they can also run through direct DialogUI API calls.
 */
using UnityEngine;

[System.Serializable]
public class TokenFileManagementDemo : MonoBehaviour
{
	/// <summary>
	/// Display copy of the prefix last sent to DialogUI; each slot button updates both together.
	/// </summary>
	public string currentSaveSlot;
	public GameObject set123;
	public GameObject setABC;
	public GameObject setXYZ;
	public GameObject save;
	public GameObject load;
	public GameObject delete;
	
	public TokenFileManagementDemo()
	{
		currentSaveSlot = "SAVE SLOT 1";
	}
	
	public virtual void Start()
	{
		// Matches the constructor's default label, so the shown slot and the active prefix agree
		// at startup.
		DialogUI.API_SetTokenSavePrefix("SAVE SLOT 1");
	}
	
	public virtual void OnGUI()
	{
		// OnGUI can run several times per frame, so the menu is rebuilt on each call and drawn
		// only once DialogUI.ended is true.
		if (DialogUI.ended)
		{
			GUILayout.Label(" 1) Set Save Slot - Current Save Prefix = " + currentSaveSlot);
			GUILayout.BeginHorizontal();
			if (GUILayout.Button("Save Slot 1"))
			{
				DialogUI.API_SetTokenSavePrefix("SAVE SLOT 1");
				currentSaveSlot = "SAVE SLOT 1";
			}

			if (GUILayout.Button("Save Slot 2"))
			{
				DialogUI.API_SetTokenSavePrefix("SAVE SLOT 2");
				currentSaveSlot = "SAVE SLOT 2";
			}

			if (GUILayout.Button("Save Slot 3"))
			{
				DialogUI.API_SetTokenSavePrefix("SAVE SLOT 3");
				currentSaveSlot = "SAVE SLOT 3";
			}

			GUILayout.EndHorizontal();
			GUILayout.Space(32f);
			GUILayout.Label(" 2) Apply Values To Tokens:");
			GUILayout.BeginHorizontal();
			if (GUILayout.Button("Set Tokens To 123"))
			{
				// An unassigned field makes the button do nothing instead of passing null to
				// DialogUI.
				if (set123 != null)
					DialogUI.API_CreateDialogNow(set123);
			}

			if (GUILayout.Button("Set Tokens To ABC"))
			{
				if (setABC != null)
					DialogUI.API_CreateDialogNow(setABC);
			}

			if (GUILayout.Button("Set Tokens To XYZ"))
			{
				if (setXYZ != null)
					DialogUI.API_CreateDialogNow(setXYZ);
			}

			GUILayout.EndHorizontal();
			GUILayout.Space(32f);
			GUILayout.Label(" 3) File Management (Using Dialogs)");
			GUILayout.BeginHorizontal();
			if (GUILayout.Button("Save Tokens To Slot"))
			{
				if (save != null)
					DialogUI.API_CreateDialogNow(save);
			}

			if (GUILayout.Button("Load Tokens From Slot"))
			{
				if (load != null)
					DialogUI.API_CreateDialogNow(load);
			}

			if (GUILayout.Button("Delete Tokens From Slot"))
			{
				if (delete != null)
					DialogUI.API_CreateDialogNow(delete);
			}

			GUILayout.EndHorizontal();
			GUILayout.Space(32f);
			// These direct API buttons appear only in the editor, and each one logs the current
			// slot label before it acts.
			if (Application.isEditor)
			{
				GUILayout.Label(" 3) File Management (Using The API)");
				GUILayout.BeginHorizontal();
				if (GUILayout.Button("Save Tokens To Slot"))
				{
					Debug.Log("Saving Tokens To Slot: " + currentSaveSlot);
					DialogUI.API_SaveTokensToDisk();
				}

				if (GUILayout.Button("Load Tokens From Slot"))
				{
					Debug.Log("Loading Tokens From Slot: " + currentSaveSlot);
					DialogUI.API_LoadTokensFromDisk();
				}

				if (GUILayout.Button("Delete Tokens From Slot"))
				{
					Debug.Log("Deleting Tokens From Slot: " + currentSaveSlot);
					DialogUI.API_DeleteTokensFromDisk();
				}

				GUILayout.EndHorizontal();
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
