/*
 * Runs the 2D scene through the test host. Each test passes car selection, loads the scene, feeds
 * input or trigger messages, then checks the player's transform after simulated time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class StandardAssetsTests
{
	/// <summary>
	/// One stepped frame lets the 2D scene load before the Player object is looked up.
	/// </summary>
	static Transform Player ()
	{
		Play.CarSelection ();
		SceneManager.LoadScene ("2D");
		EngineHost.Step (Scenes.frame);
		return Scenes.Object ("Player").transform;
	}

	[Fact]
	public void OneJumpPressGivesOneJumpAndTheAxisMovesLessWhileCrouching ()
	{
		var player = Player ();
		CrossPlatformInputManager.SetButtonDown ("Jump");
		Scenes.Wait (0.5f);
		Assert.Equal (2f, player.position.y);
		CrossPlatformInputManager.SetAxis ("Horizontal", 1f);
		Scenes.Wait (1f);
		Assert.Equal (10f, player.position.x, 2);
		EngineHost.keys.Add (KeyCode.LeftControl);
		Scenes.Wait (1f);
		// With control held, the next second only moves x from 10 to 13.
		Assert.Equal (13f, player.position.x, 2);
	}

	[Fact]
	public void TheRestarterReloadsTheSceneForThePlayerOnly ()
	{
		var player = Player ();
		// A collider that is not the player's must leave the scene loaded, so the same transform
		// survives.
		Scenes.Object ("Restarter").SendMessage ("OnTriggerEnter2D", new GameObject ("rock").AddComponent<Collider2D> ());
		EngineHost.Step (Scenes.frame);
		Assert.Same (player, Scenes.Object ("Player").transform);
		Scenes.Fall ();
		EngineHost.Step (Scenes.frame);
		Assert.Equal (4, EngineHost.current);
		Assert.NotSame (player, Scenes.Object ("Player").transform);
	}
}
