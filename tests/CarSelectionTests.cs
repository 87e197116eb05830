using UnityEngine;
using Xunit;

public class CarSelectionTests
{
	[Fact]
	public void FirstLaunchLocksEveryCarAndShowsCarZero ()
	{
		Scenes.Start ();
		PlayerPrefs.SetInt ("CAR2_asd", 1);
		GameManager.instance.carsno = 3;
		EngineHost.Step (Scenes.frame);
		var sc = Scenes.Find<selectcar> ();
		Assert.Equal (100, PlayerPrefs.GetInt ("ONCE"));
		Assert.Equal (0, PlayerPrefs.GetInt ("CAR2_asd"));
		Assert.Equal (0, GameManager.instance.carsno);
		Assert.True (sc.car.activeSelf);
		Assert.False (sc.car1.activeSelf);
		Assert.False (sc.back1.activeSelf);
		Assert.Equal (new [] { 60f, 50f, 40f }, new [] { sc.speed1.value, sc.stering1.value, sc.break1is.value });
	}
}
