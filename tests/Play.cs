using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Starts a game through the example's scene set-up, as the README's start does.
static class Play
{
	public static selectcar CarSelection ()
	{
		Scenes.Start ();
		EngineHost.Step (Scenes.frame);
		return Scenes.Find<selectcar> ();
	}

	public static gamecntroler Level (int n)
	{
		CarSelection ();
		Scenes.Level (n);
		EngineHost.Step (Scenes.frame);
		return Scenes.Find<gamecntroler> ();
	}
}
