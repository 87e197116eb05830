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
}
