/*
 * Checks selectcar on the car-selection scene. Each test calls its button methods directly, then
 * reads back which objects are active, the three stat sliders, the PlayerPrefs keys and
 * GameManager.carsno. Scenes.Wait advances time in 1/60 s frames, so delayed effects are checked
 * on both sides of their deadline.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class CarSelectionTests
{
	[Fact]
	public void FirstLaunchLocksEveryCarAndShowsCarZero ()
	{
		// Values written here, before the first Step, are already in place when Load builds the
		// scene and selectcar's Start runs in that same frame.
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
		// A first launch is expected to show car 0 with stats 60, 50 and 40.
		Assert.Equal (new [] { 60f, 50f, 40f }, new [] { sc.speed1.value, sc.stering1.value, sc.break1is.value });
	}

	[Fact]
	public void NextAndBackStepThroughTheCarsAndALockedCarKeepsCarsno ()
	{
		var sc = Play.CarSelection ();
		PlayerPrefs.SetInt ("CAR2_asd", 1);
		sc.next ();
		Assert.Equal (1, GameManager.instance.carsno);
		Assert.True (sc.car1.activeSelf && sc.select1.activeSelf && sc.back1.activeSelf);
		Assert.False (sc.car.activeSelf || sc.lock_main.activeSelf);
		sc.next ();
		Assert.Equal (1, GameManager.instance.carsno);
		Assert.True (sc.lock_main.activeSelf && sc.adbutt.activeSelf);
		Assert.False (sc.select1.activeSelf);
		Assert.Equal (new [] { 80f, 70f, 90f }, new [] { sc.speed1.value, sc.stering1.value, sc.break1is.value });
		// Two more nexts reach the last car, where next1 is expected hidden.
		sc.next ();
		sc.next ();
		Assert.True (sc.car4.activeSelf);
		Assert.False (sc.car3.activeSelf || sc.next1.activeSelf);
		// Four backs lead from the last car to car 0, where back1 is hidden again.
		for (int i = 0; i < 4; i++)
			sc.back ();
		Assert.Equal (0, GameManager.instance.carsno);
		Assert.True (sc.car.activeSelf && sc.next1.activeSelf && sc.select1.activeSelf);
		Assert.False (sc.car1.activeSelf || sc.back1.activeSelf || sc.lock_main.activeSelf);
	}

	[Fact]
	public void BackxxxShowsThePreviousCarWithItsLockStatsAndCarsno ()
	{
		var sc = Play.CarSelection ();
		PlayerPrefs.SetInt ("CAR2_asd", 1);
		for (int i = 0; i < 4; i++)
			sc.next ();
		sc.backxxx ();
		Assert.True (sc.car3.activeSelf && sc.next1.activeSelf);
		Assert.False (sc.car4.activeSelf);
		Assert.Equal (new [] { 90f, 80f, 70f }, new [] { sc.speed1.value, sc.stering1.value, sc.break1is.value });
		sc.backxxx ();
		sc.backxxx ();
		Assert.Equal (1, GameManager.instance.carsno);
		Assert.True (sc.car1.activeSelf && sc.select1.activeSelf);
		Assert.False (sc.car2.activeSelf || sc.car3.activeSelf || sc.lock_main.activeSelf || sc.adbutt.activeSelf);
	}

	[Fact]
	public void AdButtonOnlineUnlocksTheShownCarOnlyInOrder ()
	{
		var sc = Play.CarSelection ();
		// With the car two steps on, the ad button is expected to leave CAR3_123 at 0; after one
		// back, the same button sets CAR2_asd to 1.
		Web.Proxy (true);
		sc.next ();
		sc.next ();
		sc.adButton1 ();
		// 0.1 s is 6 frames, which lets work started by the button run on in later frames.
		Scenes.Wait (0.1f);
		Assert.Equal (0, PlayerPrefs.GetInt ("CAR3_123"));
		sc.back ();
		sc.adButton1 ();
		Scenes.Wait (0.1f);
		Assert.Equal (1, PlayerPrefs.GetInt ("CAR2_asd"));
		Assert.True (sc.select1.activeSelf);
		Assert.False (sc.adbutt.activeSelf || sc.lock_main.activeSelf || sc.adimage.activeSelf);
	}

	[Fact]
	public void AdButtonOfflineShowsTheNotReadyImageForFiveSeconds ()
	{
		var sc = Play.CarSelection ();
		Web.Proxy (false);
		sc.next ();
		sc.adButton1 ();
		Scenes.Wait (0.1f);
		Assert.True (sc.adimage.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("CAR2_asd"));
		// The image is still up 4.9 s after the click and is gone by 5.1 s.
		Scenes.Wait (4.8f);
		Assert.True (sc.adimage.activeSelf);
		Scenes.Wait (0.2f);
		Assert.False (sc.adimage.activeSelf);
	}

	[Fact]
	public void BacklevelOpensTheMenuAndNextlevelTheLevelSelection ()
	{
		Play.CarSelection ().backlevel ();
		// backlevel asks for the load between frames, so the load happens at the start of this
		// Step.
		EngineHost.Step (Scenes.frame);
		Assert.Equal (0, EngineHost.current);
		SceneManager.LoadScene (1);
		EngineHost.Step (Scenes.frame);
		// A fresh lookup is needed, because the reload destroyed the earlier selectcar's object.
		Scenes.Find<selectcar> ().nextlevel ();
		EngineHost.Step (Scenes.frame);
		Assert.Equal (2, EngineHost.current);
	}
}
