using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the app anew: the free build, on a phone.
public abstract class GameTest
{
	protected GameTest()
	{
		// Engine state is static, so each test clears it, and tests must not run in parallel.
		Engine.Reset();
		GlobalVar.isFreeVersion = true;
		GlobalVar.isMobile = true;
	}

	// The first scene's boot object, as the game places it.
	protected static GameObject Boot() => new GameObject("KMDontDestroy").AddComponent<KMDontDestroy>().gameObject;

	// Boots and plays the first frame: KMADManager has started and asked for the remote ad rate.
	protected static KMADManager StartManager()
	{
		Boot();
		Engine.Frame(1);
		return KMADManager.Instance;
	}

	protected static string Output(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		// The finally block restores the console even when the action throws.
		try { action(); } finally { Console.SetOut(console); }
		return output.ToString();
	}
}
