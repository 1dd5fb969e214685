using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// The start: does the host's part (Unity's). Loads "Title", then runs frames of 1/60 s while
/// reading typed commands, one a line: press BUTTON, press OBJECT METHOD [ARG], touch X Y, stick X Y,
/// wait SECONDS, show, quit.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		Start ();
		string line;
		while ((line = Console.ReadLine ()) != null && Run (line)) { }
	}

	public static void Start ()
	{
		Engine.Reset ();
		Scenes.Register ();
		Engine.LoadSceneNow ("Title");
	}

	public static void Wait (float seconds)
	{
		for (int i = (int)Math.Round (seconds / Engine.FrameTime); i > 0; i--) Engine.Step ();
	}

	/// <summary>Runs one typed command; false on quit.</summary>
	public static bool Run (string line)
	{
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		switch (words [0]) {
		case "press":
			Press (words [1], words.Length > 2 ? words [2] : null, words.Length > 3 ? words [3] : null);
			Engine.Step ();
			break;
		case "touch":
			Input.touches = new [] { new Touch { position = new Vector2 (Number (words [1]), Number (words [2])) } };
			Engine.Step ();
			break;
		case "stick":
			CrossPlatformInputManager.SetAxis ("Horizontal", Number (words [1]));
			CrossPlatformInputManager.SetAxis ("Vertical", Number (words [2]));
			break;
		case "wait":
			Wait (Number (words [1]));
			break;
		case "show":
			Engine.Print ("scene " + Engine.SceneName);
			foreach (var go in Hierarchy ().Where (g => g.activeInHierarchy))
				foreach (var text in go.GetComponents<Text> ().Where (t => t.enabled))
					Engine.Print ("  " + go.name + ": " + text.text.Replace ("\n", " | "));
			break;
		case "quit":
			return false;
		default:
			Engine.Print ("unknown command: " + words [0]);
			break;
		}
		return true;
	}

	static float Number (string s) => float.Parse (s, CultureInfo.InvariantCulture);

	/// <summary>Live objects in hierarchy order: roots as created, then each one's children.</summary>
	public static IEnumerable<GameObject> Hierarchy ()
	{
		IEnumerable<GameObject> Walk (GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform)
				foreach (var g in Walk (child.gameObject)) yield return g;
		}
		return Engine.LiveObjects ().Where (g => g.transform.parent == null).SelectMany (Walk);
	}

	/// <summary>
	/// A button's click: with no METHOD, the calls the scene joined to the Button of the active
	/// object named OBJECT; else the public METHOD on the component of that object that has it
	/// (NAME:N picks the Nth of several). A button that is not interactable, or that an active
	/// object named NAMECover covers, does nothing.
	/// </summary>
	public static void Press (string objectName, string method, string arg)
	{
		int index = 1;
		if (objectName.Contains (':')) {
			index = int.Parse (objectName.Split (':') [1]);
			objectName = objectName.Split (':') [0];
		}
		var go = Hierarchy ().Where (g => g.name == objectName && g.activeInHierarchy).Skip (index - 1).FirstOrDefault ();
		if (go == null) {
			Engine.Print ("no active object " + objectName);
			return;
		}
		var button = go.GetComponent<Button> ();
		if (button != null && (!button.interactable || GameObject.Find (objectName + "Cover") != null)) {
			Engine.Print (objectName + " is not interactable");
			return;
		}
		if (method == null) {
			if (button == null) Engine.Print (objectName + " is not a button");
			else button.onClick.Invoke ();
			return;
		}
		foreach (var c in go.GetComponents<MonoBehaviour> ()) {
			var m = c.GetType ().GetMethods ().FirstOrDefault (x => x.Name == method && x.GetParameters ().Length == (arg == null ? 0 : 1));
			if (m == null) continue;
			object[] args = arg == null ? new object[0]
				: new [] { Convert.ChangeType (arg, m.GetParameters () [0].ParameterType, CultureInfo.InvariantCulture) };
			Engine.Call (c, method, args);
			return;
		}
		Engine.Print (objectName + " has no method " + method);
	}
}
