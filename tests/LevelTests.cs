/*
 * Plays scene 3, where Scenes.BuildLevel gives gamecntroler five inactive cars, sixteen inactive
 * levelsdata objects, a timer starting at 100 s, a camera and a goal trigger. Tests pick a level
 * through Scenes.Level or Play.Level, call the controller's button methods directly, fire the goal
 * with Scenes.Goal and let time pass with Scenes.Wait. Positions are compared as strings, in
 * Vector3.ToString's invariant format with at most two decimals. Time.timeScale is checked
 * wherever the game stops or resumes time, because EngineHost advances its clock by frame length
 * times timeScale.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests
{
	[Fact]
	public void LevelStartPlacesTheChosenCarAndSetsTheLevelUp ()
	{
		Play.CarSelection ();
		// carsno is set before the level loads and chooses which of the five cars becomes
		// Main_player.
		GameManager.instance.carsno = 2;
		Scenes.Level (1);
		EngineHost.Step (Scenes.frame);
		var gc = Scenes.Find<gamecntroler> ();
		var camera = gc.rccmaincamera.GetComponent<RCCCarCamera> ();
		Assert.Same (gc.Mainplayer [2], gc.Main_player);
		Assert.True (gc.Main_player.activeSelf);
		// This is level 1's spot and heading; level n shows levelsdata[n - 1].
		Assert.Equal ("(1.23, 1.7, 0)", gc.Main_player.transform.position.ToString ());
		Assert.Equal (-90f, gc.Main_player.transform.rotation.eulerAngles.y);
		Assert.Equal ("(-55.29, 0.71, 0.01)", gc.trigringobj.transform.position.ToString ());
		Assert.True (gc.levelsdata [0].activeSelf);
		// A range rather than exactly 90, allowing up to 0.1 s below the level's time.
		Assert.InRange (gc.timemangerobj.GetComponent<timeManager> ().LevelTime, 89.9f, 90f);
		// The level number is expected with three leading spaces.
		Assert.Equal ("   1", gc.levelnois.text);
		Assert.Same (gc.Main_player.transform, camera.playerCar);
		Assert.Equal (new [] { 7f, 5f }, new [] { camera.distance, camera.height });
		// A new game has setingchose false, so the left and right buttons and btnsteering are
		// expected shown and btntouch hidden.
		Assert.True (gc.leftbtn.activeSelf && gc.rightbtn.activeSelf && gc.btnsteering.activeSelf);
		Assert.False (gc.btntouch.activeSelf);
	}

	[Fact]
	public void PlacementIsDoneAgainThreeSecondsIn ()
	{
		var gc = Play.Level (2);
		// The car is moved away; it stays put at 2.9 s and is back on level 2's spot by 3.1 s.
		gc.Main_player.transform.position = new Vector3 (5f, 5f, 5f);
		Scenes.Wait (2.9f);
		Assert.Equal ("(5, 5, 5)", gc.Main_player.transform.position.ToString ());
		Scenes.Wait (0.2f);
		Assert.Equal ("(1.23, 1.7, 0.1)", gc.Main_player.transform.position.ToString ());
	}

	[Fact]
	public void ReachingTheGoalCompletesTheLevelAndUnlocksTheNext ()
	{
		var gc = Play.Level (1);
		// Scenes.Goal sends OnTriggerEnter with the current car's collider, which leveltrigger
		// accepts because the car is tagged Player.
		Scenes.Goal ();
		Assert.True (gc.levlecompletedialog.activeSelf);
		Assert.False (gc.levleallgamecomplet.activeSelf || gc.pausebtn.activeSelf);
		Assert.False (gc.levelcompltchk || gc.timeoverchk || gc.gameoverchk || gc.pausechk);
		Assert.True (gc.Main_player.GetComponent<Rigidbody> ().isKinematic);
		Assert.True (gc.timemangerobj.GetComponent<timeManager> ().pause);
		Assert.Equal (1f, Time.timeScale);
		// Completing level 1 raises Level from 1 to 2 through Endfuntion.
		Assert.Equal (2, PlayerPrefs.GetInt ("Level"));
	}

	[Fact]
	public void ReplayingAnEarlierLevelLeavesLevelAsItIs ()
	{
		var gc = Play.Level (3);
		PlayerPrefs.SetInt ("Level", 5);
		Scenes.Goal ();
		Assert.True (gc.levlecompletedialog.activeSelf);
		// Level 5 is already past level 3, so it is left at 5.
		Assert.Equal (5, PlayerPrefs.GetInt ("Level"));
	}

	[Fact]
	public void TheGoalDoesNothingWhilePaused ()
	{
		var gc = Play.Level (1);
		gc.btnpause ();
		// btnpause clears levelcompltchk, the flag that leveltrigger requires, so this goal entry
		// changes nothing.
		Scenes.Goal ();
		Assert.False (gc.levlecompletedialog.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("Level"));
	}

	[Fact]
	public void TheLastLevelShowsTheAllLevelsCompleteDialog ()
	{
		var gc = Play.Level (16);
		PlayerPrefs.SetInt ("Level", 16);
		Scenes.Goal ();
		Assert.True (gc.levleallgamecomplet.activeSelf);
		Assert.False (gc.levlecompletedialog.activeSelf);
		// levelConditions 16 picks the all-levels dialog, and Level still rises from 16 to 17.
		Assert.Equal (17, PlayerPrefs.GetInt ("Level"));
	}

	[Fact]
	public void AMissingLevelConditionsRunsNoLevelBlock ()
	{
		Play.CarSelection ();
		// Loading scene 3 by name skips Scenes.Level, so this test sets no levelConditions. No car
		// or levelsdata object is expected active, and LevelTime stays near BuildLevel's 100.
		SceneManager.LoadScene ("3");
		EngineHost.Step (Scenes.frame);
		var gc = Scenes.Find<gamecntroler> ();
		Assert.False (gc.Main_player.activeSelf);
		Assert.DoesNotContain (gc.levelsdata, l => l.activeSelf);
		Assert.InRange (gc.timemangerobj.GetComponent<timeManager> ().LevelTime, 99.9f, 100f);
	}

	[Fact]
	public void TheTimerShowsMinutesAndSecondsAndTimeOverStopsTheGame ()
	{
		var gc = Play.Level (1);
		var tm = gc.timemangerobj.GetComponent<timeManager> ();
		tm.LevelTime = 125.7f;
		EngineHost.Step (Scenes.frame);
		// 125.7 s less one frame is about 125.68 s, which is 2 whole minutes and 5 whole seconds.
		Assert.Equal ("02:05", tm.timer.text);
		tm.LevelTime = 1.1f;
		// Within 0.2 s the game is expected stopped. The time-over dialog and timeScale 0 come
		// only later, by 0.45 s in all.
		Scenes.Wait (0.2f);
		Assert.True (tm.pause && gc.Main_player.GetComponent<Rigidbody> ().isKinematic);
		Assert.False (gc.racebtn.activeSelf || gc.timeoverchk || gc.levelcompltchk || gc.gameoverchk || gc.pausechk);
		Assert.False (gc.timeoverdialog.activeSelf);
		Scenes.Wait (0.25f);
		Assert.True (gc.timeoverdialog.activeSelf);
		Assert.Equal (0f, Time.timeScale);
	}

	[Fact]
	public void PauseWorksOnceAndResumeUndoesIt ()
	{
		var gc = Play.Level (1);
		gc.btnpause ();
		Assert.True (gc.Main_player.GetComponent<Rigidbody> ().isKinematic && AudioListener.pause);
		Assert.False (gc.racebtn.activeSelf || gc.pausebtn.activeSelf || gc.pausechk || gc.levelcompltchk || gc.timeoverchk || gc.gameoverchk);
		// Within 0.3 s the pause dialog is up and timeScale is 0.
		Scenes.Wait (0.3f);
		Assert.True (gc.pausedialog.activeSelf);
		Assert.Equal (0f, Time.timeScale);
		// Cleared by hand, so the next assertion shows that a second btnpause, made with pausechk
		// false, does not pause audio again.
		AudioListener.pause = false;
		gc.btnpause ();
		Assert.False (AudioListener.pause);
		gc.resume_game ();
		Assert.Equal (1f, Time.timeScale);
		Assert.False (gc.Main_player.GetComponent<Rigidbody> ().isKinematic || gc.pausedialog.activeSelf);
		Assert.True (gc.pausechk && gc.levelcompltchk && gc.timeoverchk && gc.gameoverchk && gc.racebtn.activeSelf && gc.pausebtn.activeSelf);
	}

	[Fact]
	public void BtnchoseoptnTogglesWheelAndButtons ()
	{
		var gc = Play.Level (1);
		var rcc = gc.Main_player.GetComponent<RCCCarControllerV2> ();
		gc.btnchoseoptn ();
		Assert.True (GameManager.instance.setingchose && rcc.steeringWheelControl && gc.btntouch.activeSelf && gc.steeringoptn.activeSelf);
		Assert.False (gc.btnsteering.activeSelf || gc.leftbtn.activeSelf || gc.rightbtn.activeSelf);
		gc.btnchoseoptn ();
		Assert.False (GameManager.instance.setingchose || rcc.steeringWheelControl || gc.btntouch.activeSelf || gc.steeringoptn.activeSelf);
		Assert.True (gc.btnsteering.activeSelf && gc.leftbtn.activeSelf && gc.rightbtn.activeSelf);
	}

	[Fact]
	public void CampositionisTogglesNearAndFar ()
	{
		var gc = Play.Level (1);
		var camera = gc.rccmaincamera.GetComponent<RCCCarCamera> ();
		gc.campositionis ();
		// Each call swaps between the far setting of 9 and 10 and the near setting of 7 and 5 that
		// the level starts with.
		Assert.Equal (new [] { 9f, 10f }, new [] { camera.distance, camera.height });
		gc.campositionis ();
		Assert.Equal (new [] { 7f, 5f }, new [] { camera.distance, camera.height });
	}

	[Fact]
	public void TheSliderSwitchesDriveAndReverseButNotWhileControlsAreHidden ()
	{
		var gc = Play.Level (1);
		gc.slidervalget.value = 1f;
		// The slider takes effect in the frame's Update: 1 shows brake and reverse, 0 shows race
		// and drive.
		EngineHost.Step (Scenes.frame);
		Assert.True (gc.brakebtn.activeSelf && gc.imgreverse.activeSelf);
		Assert.False (gc.racebtn.activeSelf || gc.imrdrive.activeSelf);
		gc.slidervalget.value = 0f;
		EngineHost.Step (Scenes.frame);
		Assert.True (gc.racebtn.activeSelf && gc.imrdrive.activeSelf);
		Assert.False (gc.brakebtn.activeSelf || gc.imgreverse.activeSelf);
		gc.btnpause ();
		// After pause hides the controls, a frame with the slider at 0 does not bring them back.
		EngineHost.Step (Scenes.frame);
		Assert.False (gc.racebtn.activeSelf || gc.imrdrive.activeSelf);
	}

	[Fact]
	public void BtnmainmenuRestoresTimeAndLoadsTheMenuOneSecondLater ()
	{
		var gc = Play.Level (1);
		Time.timeScale = 0f;
		gc.btnmainmenu ();
		// timeScale must be back at 1 at once; at 0, EngineHost's clock would stand still and the
		// one-second delay would never pass.
		Assert.Equal (1f, Time.timeScale);
		Assert.False (gc.racebtn.activeSelf || gc.pausebtn.activeSelf);
		Scenes.Wait (0.9f);
		// The game is still in scene 3 at 0.9 s, and the menu, scene 0, is loaded by 1.1 s.
		Assert.Equal (3, EngineHost.current);
		Scenes.Wait (0.2f);
		Assert.Equal (0, EngineHost.current);
	}

	[Fact]
	public void NextLevelStartsTheFollowingLevel ()
	{
		Play.Level (1).next_level ();
		// next_level asks for the load between frames, and this Step builds the new scene, so the
		// controller is looked up again.
		EngineHost.Step (Scenes.frame);
		var gc = Scenes.Find<gamecntroler> ();
		Assert.Equal (2, PlayerPrefs.GetInt ("levelConditions"));
		Assert.True (gc.levelsdata [1].activeSelf);
		// Level 2 opens levelsdata[1] with about 80 s.
		Assert.InRange (gc.timemangerobj.GetComponent<timeManager> ().LevelTime, 79.9f, 80f);
	}

	[Fact]
	public void ReplayRestoresTimeAndReloadsTheSameLevel ()
	{
		var played = Play.Level (4);
		Time.timeScale = 0f;
		played.replay_game ();
		EngineHost.Step (Scenes.frame);
		var gc = Scenes.Find<gamecntroler> ();
		// The reload made a new controller, and levelsdata[3] belongs to level 4.
		Assert.NotSame (played, gc);
		Assert.Equal (1f, Time.timeScale);
		Assert.True (gc.levelsdata [3].activeSelf);
	}

	[Fact]
	public void EndfuntionRaisesLevelOncePerCompletionAndOnlyFrom1To16 ()
	{
		var gc = Play.Level (1);
		gc.levelscompletlist = true;
		gc.Endfuntion ();
		PlayerPrefs.SetInt ("levelConditions", 2);
		// levelscompletlist is not set again before this call, and Level is expected to stay 2
		// although levelConditions is now 2.
		gc.Endfuntion ();
		Assert.Equal (2, PlayerPrefs.GetInt ("Level"));
		// Even with levelscompletlist set, levels 0 and 17 lie outside 1 to 16 and leave Level
		// unchanged.
		foreach (int level in new [] { 0, 17 }) {
			PlayerPrefs.SetInt ("Level", level);
			PlayerPrefs.SetInt ("levelConditions", level);
			gc.levelscompletlist = true;
			gc.Endfuntion ();
			Assert.Equal (level, PlayerPrefs.GetInt ("Level"));
		}
	}
}
