using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class StandardAssetsTests
{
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
		Assert.Equal (13f, player.position.x, 2);
	}
}
