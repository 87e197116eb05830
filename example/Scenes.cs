using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets._2D;

/// <summary>
/// Unity's part, for the example and the tests: the build list, and each scene of it built with the
/// public fields set the way the scene sets them.
/// </summary>
public static class Scenes
{
	public const float frame = 1f / 60f;
	public static readonly string[] names = { "Main_Menu", "carselection", "levelselection", "3", "2D" };

	// A new game: GameManager made, "Level" 1 as the menus would write it, scene 1 asked for. The
	// scene is built in the next frame.
	public static void Start ()
	{
		EngineHost.Reset ();
		EngineHost.scenes = names;
		EngineHost.build = Build;
		new GameObject ("GameManager").AddComponent<GameManager> ();
		if (PlayerPrefs.GetInt ("Level") == 0)
			PlayerPrefs.SetInt ("Level", 1);
		SceneManager.LoadScene (1);
	}

	static void Build (int index)
	{
		if (index == 1)
			Fill (new GameObject ("selectcar").AddComponent<selectcar> ());
		else if (index == 3)
			BuildLevel ();
		else if (index == 4) {
			var player = new GameObject ("Player") { tag = "Player" };
			player.AddComponent<Platformer2DUserControl> ();
			player.AddComponent<Collider2D> ();
			new GameObject ("Restarter").AddComponent<Restarter> ();
		}
		Hide ("car1", "car2", "car3", "car4", "adimage", "pausedialog", "gameoverdialog", "levlecompletedialog", "levleallgamecomplet", "timeoverdialog", "rateusdilog");
	}

	static void BuildLevel ()
	{
		var gc = new GameObject ("gamecontroller").AddComponent<gamecntroler> ();
		gc.Mainplayer = new GameObject [5];
		for (int i = 0; i < 5; i++) {
			var car = gc.Mainplayer [i] = new GameObject ("car" + i) { tag = "Player" };
			car.AddComponent<Rigidbody> ();
			car.AddComponent<Collider> ();
			car.AddComponent<RCCCarControllerV2> ();
			car.SetActive (false);
		}
		gc.Main_player = gc.Mainplayer [0];
		gc.levelsdata = new GameObject [16];
		for (int i = 0; i < 16; i++) {
			gc.levelsdata [i] = new GameObject ("levelsdata[" + i + "]");
			gc.levelsdata [i].SetActive (false);
		}
		gc.timemangerobj = new GameObject ("timemangerobj");
		var tm = gc.timemangerobj.AddComponent<timeManager> ();
		Fill (tm);
		tm.LevelTime = 100f;
		tm.pause = false;
		gc.rccmaincamera = new GameObject ("rccmaincamera");
		gc.rccmaincamera.AddComponent<RCCCarCamera> ();
		gc.trigringobj = new GameObject ("trigringobj");
		gc.trigringobj.AddComponent<Collider> ();
		gc.trigringobj.AddComponent<leveltrigger> ();
		Fill (gc);
	}

	// Every public field still empty gets an object named after it, with the component it asks for.
	static void Fill (MonoBehaviour script)
	{
		foreach (var f in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance))
			if (f.GetValue (script) == null && f.FieldType == typeof (GameObject))
				f.SetValue (script, new GameObject (f.Name));
			else if (f.GetValue (script) == null && typeof (Component).IsAssignableFrom (f.FieldType))
				f.SetValue (script, new GameObject (f.Name).AddComponent (f.FieldType));
	}

	static void Hide (params string[] hidden)
	{
		foreach (var o in EngineHost.objects.Where (o => hidden.Contains (o.name)))
			o.SetActive (false);
	}

	public static T Find<T> ()
	{
		return EngineHost.objects.Select (o => o.GetComponent<T> ()).FirstOrDefault (c => c != null);
	}

	public static GameObject Object (string name)
	{
		return EngineHost.objects.First (o => o.name == name);
	}

	// Steps frames for the given seconds.
	public static void Wait (float seconds)
	{
		for (int i = 0; i < Math.Round (seconds / frame); i++)
			EngineHost.Step (frame);
	}

	// The pick on the level-selection screen.
	public static void Level (int n)
	{
		PlayerPrefs.SetInt ("levelConditions", n);
		SceneManager.LoadScene ("3");
	}

	// The current car enters the goal trigger.
	public static void Goal ()
	{
		var gc = Find<gamecntroler> ();
		gc.trigringobj.SendMessage ("OnTriggerEnter", gc.Main_player.GetComponent<Collider> ());
	}

	// The player falls into the Restarter's trigger.
	public static void Fall ()
	{
		Object ("Restarter").SendMessage ("OnTriggerEnter2D", Object ("Player").GetComponent<Collider2D> ());
	}
}
