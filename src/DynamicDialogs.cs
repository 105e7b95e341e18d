/*
 * Builds a thirteen-screen demo dialog in code at Start by chaining screens through DialogUI's
 * creation calls. Each Add call takes the dialog object, the screen's own ID, its text and flags,
 * and the IDs of the screens it leads to. Read together, the calls form a graph: screens 1 to 4
 * run in order, screen 4 branches on yes or no, screen 8 offers a button menu and screen 9 checks
 * a password. The Debug.Log methods are attached to screens 11 and 12 as start and end callbacks,
 * using two different means.
 */
using UnityEngine;

[System.Serializable]
public class DynamicDialogs : MonoBehaviour
{
	public Texture2D portraitToUse;
	
	/// <summary>
	/// Adapts a plain System.Action to Boo.Lang.ICallable so that C# methods can go into the
	/// ICallable arrays that screen 11 takes; Call ignores its arguments and returns null.
	/// </summary>
	private class CallbackWrapper : Boo.Lang.ICallable
	{
		private readonly System.Action callback;
		
		public CallbackWrapper(System.Action callback)
		{
			this.callback = callback;
		}
		
		public object Call(object[] args)
		{
			callback();
			return null;
		}
	}
	
	public virtual void Start()
	{
		// Every later Add call targets this object, so it has to be created first.
		GameObject newDialog = DialogUI.API_DialogCreate(true, 1f);

		// The entered text is stored under the key PlayerName, and screen 2's title refers to it
		// as $PlayerName; screen 2 follows.
		DialogUI.API_DialogAddDataEntryScreen(newDialog, 1, null, "What is your name?", string.Empty, false, false, false, false, false, "Enter", "PlayerName", DS_DATA_ANCHOR.Bottom, DS_DATA_FORMAT.Normal, 25, "Player Name", 2, null, null, null, null);
		DialogUI.API_DialogAddNextScreen(newDialog, 2, null, "Hi $PlayerName!", "This is the 2nd screen, no portrait is being used!", string.Empty, 6f, false, false, false, false, false, false, 3, null, null, null, null);
		DialogUI.API_DialogAddOneButtonScreen(newDialog, 3, portraitToUse, "3rd Dialog", "This is the 3rd screen, it's Cool and has a portrait!", string.Empty, 6f, false, false, false, false, false, false, "Cool!", 4, null, null, null, null);
		// Yes leads to 6 and No leads to 5, as the texts of those two screens state.
		DialogUI.API_DialogAddYesNoScreen(newDialog, 4, portraitToUse, "4th Dialog", "This is the 4th screen, Yes or No?", string.Empty, false, false, false, false, false, 6, 5, null, null, null, null);
		// This screen points to 0, which no screen here uses as its ID; the End button on screen 7
		// also leads here.
		DialogUI.API_DialogAddOneButtonScreen(newDialog, 5, portraitToUse, "5th Dialog", "This is the 5th screen, you said no (or End) and now its over!", string.Empty, 6f, false, false, true, true, false, false, "Done!", 0, null, null, null, null);
		DialogUI.API_DialogAddOneButtonScreen(newDialog, 6, portraitToUse, "6th Dialog", "Cool you said yes, lets continue!", string.Empty, 6f, false, false, false, false, false, false, "Sweet!", 7, null, null, null, null);
		DialogUI.API_DialogAddTwoButtonScreen(newDialog, 7, portraitToUse, "7th Dialog", "This is the 7th screen, Custom 2 Buttons!", string.Empty, false, false, false, false, false, "Next", "End", 8, 5, null, null, null, null);
		// Button labels and target IDs pair by position: Restart goes to 1, Back One to 7 and
		// Password to 9.
		DialogUI.API_DialogAddMultipleButtonScreen(newDialog, 8, portraitToUse, "8th Dialog", "This is the 8th screen, Custom 2 Buttons!", string.Empty, false, false, false, false, false, new string[]{"Restart", "Back One", "Password"}, new int[]{1, 7, 9}, null, null, null, null);
		// The expected value is 12345; a match goes to 11 and a mismatch goes to 10, which loops
		// back to 9.
		DialogUI.API_DialogAddPasswordScreen(newDialog, 9, portraitToUse, "Enter Password (It's '12345')", string.Empty, false, false, false, false, false, "Enter", "12345", DS_DATA_ANCHOR.Bottom, false, true, 11, 10, null, null, null, null);
		DialogUI.API_DialogAddOneButtonScreen(newDialog, 10, portraitToUse, "10th Dialog", "Thats the wrong password, try again!", string.Empty, 6f, false, false, false, false, false, false, "OK...", 9, null, null, null, null);
		// Start and end callbacks are passed here as ICallable arrays, so the end hook runs two
		// methods.
		DialogUI.API_DialogAddNextScreen(newDialog, 11, portraitToUse, "11th Dialog!", "Thats the correct password! Check the console because in this next screen we use callbacks at the start and end!", string.Empty, 6f, false, false, false, false, false, false, 12, new Boo.Lang.ICallable[]{new CallbackWrapper(this.CallbackMessageAtStart)}, new Boo.Lang.ICallable[]{new CallbackWrapper(this.CallbackMessageAtEnd), new CallbackWrapper(this.AnotherCallbackMessageAtEnd)}, null, null);
		// The same hooks are passed as System.Action in the last two arguments instead, and the
		// ICallable slots are left null.
		DialogUI.API_DialogAddNextScreen(newDialog, 12, portraitToUse, "12th Dialog!", "Now we'll use callbacks using System.Action (Great for C#, JS and Boo)!", string.Empty, 6f, false, false, false, false, false, false, 13, null, null, new System.Action(this.CallbackMessageAtStartSA), new System.Action(this.CallbackMessageAtEndSA));
		// Unlike the other screens, this one takes explicit sizes and colors and no portrait; like
		// screen 5, it points to 0.
		DialogUI.API_DialogAddTitleScreen(newDialog, 13, "13th Dialog", "Now we'll end the Dialog thread!", new Vector2(64f, 64f), new Vector2(64f, 128f), Color.white, Color.red, string.Empty, 20f, false, true, true, true, "Sweet!", 0, null, null, null, null);
	}
	
	public virtual void CallbackMessageAtStart()
	{
		Debug.Log("LDC: Callback At Start!");
	}
	
	public virtual void CallbackMessageAtEnd()
	{
		Debug.Log("LDC: Callback At End!");
	}
	
	public virtual void AnotherCallbackMessageAtEnd()
	{
		Debug.Log("LDC: Another callback at end - showing how to use Function Arrays!");
	}
	
	public virtual void CallbackMessageAtStartSA()
	{
		Debug.Log("LDC: Callback At Start! (via System.Action)");
	}
	
	public virtual void CallbackMessageAtEndSA()
	{
		Debug.Log("LDC: Callback At End! (via System.Action)");
	}
	
	public virtual void Main()
	{
	}
}
