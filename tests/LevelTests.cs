using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void LevelStartPlacesTheChosenCarAndSetsTheLevelUp ()
	{
		Play.CarSelection ();
		GameManager.instance.carsno = 2;
		Scenes.Level (1);
		EngineHost.Step (Scenes.frame);
		var gc = Scenes.Find<gamecntroler> ();
		var camera = gc.rccmaincamera.GetComponent<RCCCarCamera> ();
		Assert.Same (gc.Mainplayer [2], gc.Main_player);
		Assert.True (gc.Main_player.activeSelf);
		Assert.Equal ("(1.23, 1.7, 0)", gc.Main_player.transform.position.ToString ());
		Assert.Equal (-90f, gc.Main_player.transform.rotation.eulerAngles.y);
		Assert.Equal ("(-55.29, 0.71, 0.01)", gc.trigringobj.transform.position.ToString ());
		Assert.True (gc.levelsdata [0].activeSelf);
		Assert.InRange (gc.timemangerobj.GetComponent<timeManager> ().LevelTime, 89.9f, 90f);
		Assert.Equal ("   1", gc.levelnois.text);
		Assert.Same (gc.Main_player.transform, camera.playerCar);
		Assert.Equal (new [] { 7f, 5f }, new [] { camera.distance, camera.height });
		Assert.True (gc.leftbtn.activeSelf && gc.rightbtn.activeSelf && gc.btnsteering.activeSelf);
		Assert.False (gc.btntouch.activeSelf);
	}

	[Fact]
	public void PlacementIsDoneAgainThreeSecondsIn ()
	{
		var gc = Play.Level (2);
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
		Scenes.Goal ();
		Assert.True (gc.levlecompletedialog.activeSelf);
		Assert.False (gc.levleallgamecomplet.activeSelf || gc.pausebtn.activeSelf);
		Assert.False (gc.levelcompltchk || gc.timeoverchk || gc.gameoverchk || gc.pausechk);
		Assert.True (gc.Main_player.GetComponent<Rigidbody> ().isKinematic);
		Assert.True (gc.timemangerobj.GetComponent<timeManager> ().pause);
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (2, PlayerPrefs.GetInt ("Level"));
	}

	[Fact]
	public void ReplayingAnEarlierLevelLeavesLevelAsItIs ()
	{
		var gc = Play.Level (3);
		PlayerPrefs.SetInt ("Level", 5);
		Scenes.Goal ();
		Assert.True (gc.levlecompletedialog.activeSelf);
		Assert.Equal (5, PlayerPrefs.GetInt ("Level"));
	}

	[Fact]
	public void TheGoalDoesNothingWhilePaused ()
	{
		var gc = Play.Level (1);
		gc.btnpause ();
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
		Assert.Equal (17, PlayerPrefs.GetInt ("Level"));
	}
}
