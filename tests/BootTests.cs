/*
 * Checks what booting builds: three named children of the boot object. It also checks that a
 * second boot object removes itself and leaves one manager, and that Instance logs an error and
 * returns null when there is no manager.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BootTests : GameTest
{
	[Fact]
	public void Boot_MakesTheSDKManagerTheADManagerAndTheADListenerAsItsChildren()
	{
		GameObject boot = Boot();

		Component[] children = {
			(Component)UnityEngine.Object.FindObjectOfType(typeof(KM3rdSDKManager)),
			KMADManager.Instance,
			(Component)UnityEngine.Object.FindObjectOfType(typeof(KMADListener))
		};
		Assert.Equal(new[] { "KM3rdSDKManager", "KMADManager", "KMADListener" }, children.Select(c => c.name));
		Assert.All(children, c => Assert.Same(boot.transform, c.transform.parent));
	}

	[Fact]
	public void SecondBoot_DestroysItselfAndMakesNoSecondManager()
	{
		Boot();
		GameObject second = Boot();

		// This holds because the stub's == treats a destroyed object as null.
		Assert.True(second == null);
		// Destroying the first manager's object leaves no manager at all.
		UnityEngine.Object.DestroyImmediate(KMADManager.Instance.gameObject);
		Assert.True(KMADManager.Instance == null);
	}

	[Fact]
	public void Instance_WithNoManager_LogsItsErrorAndIsNull()
	{
		KMADManager manager = null;
		Assert.Contains("KMADManager could not find himself!", Output(() => manager = KMADManager.Instance));
		Assert.Null(manager);
	}
}
