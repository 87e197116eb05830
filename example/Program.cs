/*
 * Runs the game as a text console. Main starts a new game, runs the first frame so that scene 1 is
 * built, and prints the screen. Each input line is split into words and handed to Run, which maps
 * fixed commands onto Scenes, SceneManager, the input managers and EngineHost.keys, and tries any
 * other single word as a button through Click. A command that Run accepts is followed by one frame
 * of Scenes.frame seconds, so that frame's Start, Update and scene load see its effect before Show
 * prints what is active.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets._2D;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Starts the game on the engine stand-in and turns typed commands, one a line, into the player's
/// clicks and input. After each command one frame runs and the screen is printed.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		Scenes.Start ();
		EngineHost.Step (Scenes.frame);
		Show ();
		string line;
		// Reading stops at end of input, or at a line that is quit apart from surrounding spaces.
		while ((line = Console.ReadLine ()) != null && line.Trim () != "quit") {
			string[] words = line.Split (new [] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			try {
				// An empty line or a refused command skips both the frame and the reprint, so
				// nothing in the game moves.
				if (words.Length == 0 || !Run (words)) {
					Console.WriteLine ("unknown command: " + line);
					continue;
				}
				EngineHost.Step (Scenes.frame);
			} catch (Exception e) {
				// A throwing command or frame is printed and the loop goes on, and Show still
				// runs; when Run itself throws, no frame is stepped.
				Console.WriteLine ("error: " + e);
			}
			Show ();
		}
	}

	static bool Run (string[] words)
	{
		// arg is null for a one-word command, and the int and enum parses below then fail, which
		// refuses the command.
		string arg = words.Length > 1 ? words [1] : null;
		float value;
		// The last word is read as the number, in invariant culture, so wait 0.5 gives 0.5
		// whatever the machine's locale.
		bool number = float.TryParse (words.Last (), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
		int n;
		KeyCode key;
		var gc = Scenes.Find<gamecntroler> ();
		switch (words [0]) {
		case "load":
			// A number picks a build index after a range check; otherwise the word must be a scene
			// name. So load 2D and load 4 open the same scene, and load 7 is refused.
			if (int.TryParse (arg, out n) && n >= 0 && n < Scenes.names.Length)
				SceneManager.LoadScene (n);
			else if (Scenes.names.Contains (arg))
				SceneManager.LoadScene (arg);
			else
				return false;
			return true;
		case "level":
			if (!int.TryParse (arg, out n))
				return false;
			// Any integer is accepted and stored as levelConditions before scene 3 is asked for.
			Scenes.Level (n);
			return true;
		case "wait":
			if (words.Length != 2 || !number)
				return false;
			// 0.5 s is 30 frames of 1/60 s, and Main then steps one more.
			Scenes.Wait (value);
			return true;
		case "slider":
			if (words.Length != 2 || !number || gc == null)
				return false;
			gc.slidervalget.value = value;
			return true;
		case "press":
			if (words.Length != 2)
				return false;
			// The button is marked for the next frame number, and the frame Main steps next is
			// that frame, so the press counts exactly once.
			CrossPlatformInputManager.SetButtonDown (arg);
			return true;
		case "axis":
			if (words.Length != 3 || !number)
				return false;
			CrossPlatformInputManager.SetAxis (arg, value);
			return true;
		case "hold":
			if (!Enum.TryParse (arg, out key))
				return false;
			// Holding a key that is already held releases it.
			if (!EngineHost.keys.Remove (key))
				EngineHost.keys.Add (key);
			return true;
		case "goal":
			if (words.Length != 1 || gc == null)
				return false;
			Scenes.Goal ();
			return true;
		case "fall":
			// Only scene 4 has the Player and Restarter objects that Fall looks up.
			if (EngineHost.current != 4)
				return false;
			Scenes.Fall ();
			return true;
		}
		return words.Length == 1 && Click (words [0]);
	}

	// A click on a button: a public method of a script in the scene.
	static bool Click (string name)
	{
		foreach (var script in EngineHost.objects.Where (o => o.activeSelf).SelectMany (o => o.GetComponents<MonoBehaviour> ())) {
			// Only a public parameterless method declared on the script's own class matches;
			// inherited methods are not found.
			var m = script.GetType ().GetMethod (name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			// Classes outside gamecntroler's assembly are skipped, and only the first match in
			// object order is invoked.
			if (m != null && script.GetType ().Assembly == typeof (gamecntroler).Assembly) {
				m.Invoke (script, null);
				return true;
			}
		}
		return false;
	}

	static void Show ()
	{
		int scene = EngineHost.current;
		Console.WriteLine ("== scene " + scene + " \"" + Scenes.names [scene] + "\"");
		// Build adds no object for scenes 0 and 2, so these hints say how to leave them.
		if (scene == 0)
			Console.WriteLine ("The main menu holds no script of this code: `load 1` opens the car selection.");
		if (scene == 2)
			Console.WriteLine ("The level selection holds no script of this code: `level N` plays level N.");
		var active = EngineHost.objects.Where (o => o.activeSelf).ToList ();
		Console.WriteLine ("active: " + string.Join (", ", active.Select (o => o.name)));
		foreach (var o in active) {
			if (o.GetComponent<Text> () != null)
				Console.WriteLine ("text " + o.name + ": \"" + o.GetComponent<Text> ().text + "\"");
			if (o.GetComponent<Slider> () != null)
				Console.WriteLine ("slider " + o.name + ": " + o.GetComponent<Slider> ().value);
		}
		var gc = Scenes.Find<gamecntroler> ();
		if (gc != null) {
			var camera = gc.rccmaincamera.GetComponent<RCCCarCamera> ();
			Console.WriteLine ("car " + gc.Main_player.name + " at " + gc.Main_player.transform.position + ", facing " + gc.Main_player.transform.rotation.eulerAngles.y
				+ "; camera distance " + camera.distance + ", height " + camera.height);
		}
		var player = Scenes.Find<PlatformerCharacter2D> ();
		if (player != null)
			Console.WriteLine ("player at " + player.transform.position + (EngineHost.keys.Count > 0 ? ", holding " + string.Join (" ", EngineHost.keys) : ""));
		// GameManager.instance outlives scene loads, because DontDestroyOnLoad keeps its object.
		Console.WriteLine ("timeScale " + Time.timeScale + ", Level " + PlayerPrefs.GetInt ("Level") + ", levelConditions " + PlayerPrefs.GetInt ("levelConditions")
			+ ", carsno " + GameManager.instance.carsno);
	}
}
