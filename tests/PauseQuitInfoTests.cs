/*
 * Checks that pausing saves and resuming reloads the player's data and the battle's data, and that
 * the battle data is skipped without a GameCtrl. It also checks that Escape quits, and that the
 * sample info screen prints its text and opens its link only when clicked.
 */
using com.zaltevio.GuessThePassword;
using UnityEngine;
using Xunit;

public class PauseQuitInfoTests : GameTest
{
	[Fact]
	public void PauseThenResume_BringsBackThePlayersAndTheBattlesData()
	{
		new GameObject("AppPauseEvent").AddComponent<AppPauseEvent>();
		GameCtrl battle = new GameObject("GameCtrl").AddComponent<GameCtrl>();
		GM.gold = 120; GM.skillPoints = 3; battle.level = 4; battle.wave = 2;
		Engine.Pause(true);
		// Everything is zeroed before resuming, so the values checked below come back from
		// PlayerPrefs.
		GM.gold = GM.skillPoints = battle.level = battle.wave = 0;
		Engine.Pause(false);

		Assert.Equal(new[] { 120, 3, 4, 2 }, new[] { GM.gold, GM.skillPoints, battle.level, battle.wave });
	}

	[Fact]
	public void PauseThenResume_WithNoBattle_BringsBackThePlayersDataAlone()
	{
		new GameObject("AppPauseEvent").AddComponent<AppPauseEvent>();
		GM.gold = 120; GM.skillPoints = 3;
		Engine.Pause(true);
		GM.gold = GM.skillPoints = 0;
		Engine.Pause(false);

		Assert.Equal(new[] { 120, 3 }, new[] { GM.gold, GM.skillPoints });
		// GetInt returns the default only for a key that is missing, so -1 shows that level was
		// never saved.
		Assert.Equal(-1, PlayerPrefs.GetInt("level", -1));
	}

	[Fact]
	public void Escape_QuitsTheGame_AndAFrameWithoutItDoesNot()
	{
		new GameObject("KMButtonQuit").AddComponent<KMButtonQuit>();
		// A frame without keys must not quit, since Input.GetKeyDown sees only the keys passed to
		// that frame.
		Engine.Frame(0.5f);
		Assert.False(Engine.hasQuit);
		Engine.Frame(0.5f, KeyCode.Escape);
		Assert.True(Engine.hasQuit);
	}

	[Fact]
	public void SampleInfo_ShowsItsTextAndLink_AndOpensTheLinkWhenClicked()
	{
		new GameObject("SampleInfo").AddComponent<SampleInfo>();

		// With no clicked button, GUILayout.Button returns false, so the link must not open.
		string shown = Output(() => Engine.Gui());
		Assert.Contains("iTween can spin", shown);
		Assert.Contains("[http://itween.pixelplacement.com]", shown);
		Assert.DoesNotContain("Open URL", shown);
		Assert.Contains("Open URL: http://itween.pixelplacement.com", Output(() => Engine.Gui("http://itween.pixelplacement.com")));
	}
}
