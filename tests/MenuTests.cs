/*
 * Drives the main menu scene through the Game host, acting as a user would. Each test loads scene
 * 0 with optional saved ints, advances frames and taps textures by name. It then checks what the
 * last frame drew, component fields, prefs and console output. Open is the shared way into a stage
 * screen, and Stage reads the stage number from the drawn labels. Game.Loaded lists only scenes
 * loaded after Game.Load cleared the output, so an empty list means a start tap loaded nothing.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Loads the menu and waits 15 frames before tapping the mode button. Seconds(1.1) runs 66
	/// frames, which is past the 1.0 second delay the longest mode button needs before its stage
	/// screen appears.
	/// </summary>
	static void Open(string mode, params (string, int)[] prefs)
	{
		Game.Load(0, prefs);
		Game.Frames(15);
		Game.Tap(mode);
		Game.Seconds(1.1);
	}

	/// <summary>
	/// Joins every draw of the last frame and takes the digits after "S T A G E" followed by two
	/// spaces. Returns an empty string when no such label was drawn.
	/// </summary>
	static string Stage { get { return Regex.Match(string.Join("\n", Engine.draws), "S T A G E  (\\d+)").Groups[1].Value; } }

	[Fact]
	public void HostDrawsTheMenuAndShowsAnObject()
	{
		// The screen and show commands write to Game.Output, so these asserts read their text
		// format: textures with their rect, labels with quoted text, and object fields indented
		// four spaces.
		Game.Load(0);
		Game.Run("frames 10");
		Game.Run("screen");
		Game.Run("show Extra");
		string output = Game.Output.ToString();
		Assert.Contains("texture TextureArray[0] (0, 0, 1366, 768)", output);
		Assert.Contains("label \"0\"", output);
		Assert.Contains("Extra active=True", output);
		Assert.Contains("    SoundBool = True", output);
	}

	[Fact]
	public void MainMenuDrawsItsButtonsAndSavedPointsAndEscapeQuits()
	{
		// The saved "khan" value must come back as a drawn label, "250".
		Game.Load(0, ("khan", 250));
		Game.Frames(1);
		foreach (int i in new[] { 0, 21, 1, 3, 5, 7, 9, 11, 19, 17, 13, 15 })
			Assert.NotNull(Game.Drawn("TextureArray[" + i + "]"));
		Assert.NotNull(Game.Drawn("\"250\""));
		// The same button's y must differ ten frames later, so the menu buttons are still moving
		// at this point.
		float y = Game.Drawn("TextureArray[1]").Value.y;
		Game.Frames(10);
		Assert.NotEqual(y, Game.Drawn("TextureArray[1]").Value.y);
		Game.Run("key Escape");
		Game.Frames(1);
		Assert.True(Engine.quit);
	}

	/// <summary>
	/// Each row gives a mode button, its pressed texture, the delay before the stage art replaces
	/// the menu, and that art.
	/// </summary>
	[Theory]
	[InlineData("TextureArray[1]", "TextureArray[2]", 1.0, "SurvivalStatges[1]")]
	[InlineData("TextureArray[3]", "TextureArray[4]", 0.5, "ArcadeTextures[1]")]
	[InlineData("TextureArray[5]", "TextureArray[6]", 0.5, "RescueTextures[1]")]
	public void ModeButtonPlaysShowsAdsThenGivesWayToItsStageScreenAfterTheButtonDelay(string button, string pressed, double delay, string art)
	{
		Game.Load(0);
		Game.Frames(15);
		Game.Tap(button);
		Assert.NotNull(Game.Drawn(pressed));
		Assert.Equal(1, Game.Get<AudioSource>("Extra").oneShots);
		Assert.Contains("AdmobVNTIS: _hideBanner", Game.Output.ToString());
		Assert.Contains("AdmobVNTIS_Interstitial: showInterstitial", Game.Output.ToString());
		// With delay 1.0 this is Seconds(0.95), or 57 frames after the tap frame, so the menu must
		// still be shown. The next 6 frames cross the delay. With 0.5 the waits are 27 and then 6
		// frames.
		Game.Seconds(delay - 0.05);
		Assert.NotNull(Game.Drawn("TextureArray[0]"));
		Assert.Null(Game.Drawn(art));
		Game.Seconds(0.1);
		Assert.Null(Game.Drawn("TextureArray[0]"));
		Assert.NotNull(Game.Drawn(art));
	}

	[Fact]
	public void SavedNextStageOpensSurvivalByItselfOnceAndIsSetBackToZero()
	{
		// A saved NextStage of 1 is read and set back to 0 within 15 frames. The survival art then
		// appears with no tap, and "survival!" is printed exactly once.
		Game.Load(0, ("NextStage", 1));
		Game.Frames(15);
		Assert.Equal(0, PlayerPrefs.GetInt("NextStage"));
		Game.Seconds(1.1);
		Assert.NotNull(Game.Drawn("SurvivalStatges[1]"));
		Assert.Single(Regex.Matches(Game.Output.ToString(), "survival!"));
	}

	[Fact]
	public void SoundAndMusicButtonsFlipTheirSwitchIconAndVolume()
	{
		Game.Load(0);
		Game.Frames(15);
		MainMenue menu = Game.Get<MainMenue>("Extra");
		Game.Tap("TextureArray[13]");
		Assert.False(menu.SoundBool);
		Assert.Equal(0, Game.Get<AudioSource>("Extra").volume);
		Game.Frames(31);
		Game.Tap("TextureArray[15]");
		Assert.False(menu.MusicBool);
		Game.Frames(1);
		// One more frame is needed before the off icons are drawn, even though the flags changed
		// at the taps.
		Assert.NotNull(Game.Drawn("TextureArray[14]"));
		Assert.NotNull(Game.Drawn("TextureArray[16]"));
		Assert.Equal(0, Game.Get<AudioSource>("Music").volume);
		Game.Tap("TextureArray[16]");
		Game.Tap("TextureArray[14]");
		Assert.True(menu.SoundBool);
		Assert.Equal(1, Game.Get<AudioSource>("Extra").volume);
		Assert.Equal(1, Game.Get<AudioSource>("Music").volume);
	}

	[Fact]
	public void MoreGamesRateUsAndTheCompanyGameOpenTheirAddresses()
	{
		Game.Load(0);
		Game.Frames(15);
		Game.Tap("TextureArray[19]");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.dinosaur.hunting", Game.Output.ToString());
		Game.Frames(30);
		Game.Tap("TextureArray[7]");
		// The tap alone opens nothing. The address is opened only after about 1.05 seconds (63
		// frames).
		Assert.DoesNotContain("pub%3AExample", Game.Output.ToString());
		Game.Seconds(1.05);
		Assert.Contains("OpenURL https://play.google.com/store/search?q=pub%3AExample%20Studio&hl=en", Game.Output.ToString());
		Game.Tap("TextureArray[9]");
		Game.Seconds(1.05);
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.zombie.dead.target", Game.Output.ToString());
	}

	[Fact]
	public void StoreAndUpgradeOpenTheStoreAndHomeOrEscapeBringTheMenuBack()
	{
		Open("TextureArray[11]");
		Assert.NotNull(Game.Drawn("StoreTexture"));
		Assert.Null(Game.Drawn("TextureArray[0]"));
		Game.Tap("HomeTexture");
		Game.Frames(1);
		Assert.NotNull(Game.Drawn("TextureArray[0]"));
		Assert.Null(Game.Drawn("StoreTexture"));
		Game.Tap("TextureArray[17]");
		Game.Seconds(1.1);
		Assert.NotNull(Game.Drawn("StoreTexture"));
		Game.Run("key Escape");
		Game.Frames(2);
		Assert.NotNull(Game.Drawn("TextureArray[0]"));
		Assert.False(Engine.quit);
	}

	[Theory]
	[InlineData("TextureArray[1]", 0, "\"15\"", "\"$ 150\"", "\"20\"", "\"$ 200\"")]
	[InlineData("TextureArray[5]", 10, "\"70sec\"", "\"$ 160\"", "\"80sec\"", "\"$ 200\"")]
	[InlineData("TextureArray[3]", 20, "\"100sec\"", "\"$ 200\"", "\"110sec\"", "\"$ 250\"")]
	public void StageScreenShowsTheTablesLocksPastProgressAndStartsTheFurthestStage(string mode, int first, string value1, string reward1, string value2, string reward2)
	{
		// Three completed missions are saved for every mode, so stages 1 to 3 are open. The column
		// first (0, 10 or 20) is the offset added to a stage number to get the scene number for
		// that mode.
		Open(mode, ("MissionCompleteNo", 3), ("RescueMissionCompleteNo", 3), ("ArcadeMissionCompleteNo", 3));
		Assert.Equal("1", Stage);
		Assert.NotNull(Game.Drawn(value1));
		Assert.NotNull(Game.Drawn(reward1));
		// Two next taps in back-to-back frames move the stage only from 1 to 2. With a one-second
		// wait between taps, each tap counts, giving 2 to 4.
		Game.Tap("SurvivalButtons[5]");
		Game.Tap("SurvivalButtons[5]");
		Game.Frames(1);
		Assert.Equal("2", Stage);
		Assert.NotNull(Game.Drawn(value2));
		Assert.NotNull(Game.Drawn(reward2));
		for (int i = 0; i < 2; i++)
		{
			Game.Seconds(1);
			Game.Tap("SurvivalButtons[5]");
		}
		Game.Frames(1);
		Assert.Equal("4", Stage);
		// Stage 4 is past the saved progress, so the lock texture is drawn and start loads
		// nothing. Back to 3, the lock goes and start loads scene first + 3, for example 23 for
		// arcade.
		Assert.NotNull(Game.Drawn("SurvivalButtons[0]"));
		Game.Tap("SurvivalButtons[1]");
		Game.Seconds(1.1);
		Assert.Empty(Game.Loaded);
		Game.Tap("SurvivalButtons[7]");
		Game.Frames(1);
		Assert.Equal("3", Stage);
		Assert.Null(Game.Drawn("SurvivalButtons[0]"));
		Game.Tap("SurvivalButtons[1]");
		Game.Seconds(1.1);
		Assert.Equal(new[] { first + 3 }, Game.Loaded);
		Assert.True(Survival.CheckStage);
		Assert.Equal(3, PlayerPrefs.GetInt("village"));
		Assert.Equal(3, PlayerPrefs.GetInt("Rescuevillage"));
		Assert.Equal(3, PlayerPrefs.GetInt("Arcadevillage"));
	}

	[Theory]
	[InlineData("TextureArray[1]", 2)]
	[InlineData("TextureArray[5]", 12)]
	[InlineData("TextureArray[3]", 22)]
	public void StartBelowTheFurthestStageLoadsThatStageWithCheckStageFalse(string mode, int level)
	{
		// Start on stage 2, below the furthest open stage 3, loads scene 2, 12 or 22 with
		// CheckStage false.
		Open(mode, ("MissionCompleteNo", 3), ("RescueMissionCompleteNo", 3), ("ArcadeMissionCompleteNo", 3));
		Game.Tap("SurvivalButtons[5]");
		Game.Tap("SurvivalButtons[1]");
		Game.Seconds(1.1);
		Assert.Equal(new[] { level }, Game.Loaded);
		Assert.False(Survival.CheckStage);
	}

	[Fact]
	public void WithNoSavedProgressStageOneIsOpenAndNextStopsAtTen()
	{
		// With no prefs, the previous tap keeps the stage at 1, which is not locked. Eleven next
		// taps one second apart stop at 10, and start on that locked stage loads nothing.
		Open("TextureArray[1]");
		Game.Tap("SurvivalButtons[7]");
		Game.Frames(1);
		Assert.Equal("1", Stage);
		Assert.Null(Game.Drawn("SurvivalButtons[0]"));
		for (int i = 0; i < 11; i++)
		{
			Game.Seconds(1);
			Game.Tap("SurvivalButtons[5]");
		}
		Game.Frames(1);
		Assert.Equal("10", Stage);
		Game.Tap("SurvivalButtons[1]");
		Game.Seconds(1.1);
		Assert.Empty(Game.Loaded);
	}

	[Fact]
	public void HomeAndEscapeBringTheMenuBackWithStagesAtOneAndModesCleared()
	{
		// Home from the rescue screen must return the menu, put NextCountRescue back to 1 and
		// clear the mode flags. The arcade screen is then left with Escape after 0.6 seconds (36
		// frames), which must not quit the app.
		Open("TextureArray[5]");
		Game.Tap("SurvivalButtons[5]");
		Game.Tap("SurvivalButtons[3]");
		Game.Seconds(1.1);
		Assert.NotNull(Game.Drawn("TextureArray[0]"));
		Assert.Equal(1, Survival.NextCountRescue);
		Assert.False(Survival.RescueStart || Survival.SurvivalStart);
		Game.Frames(30);
		Game.Tap("TextureArray[3]");
		Game.Seconds(0.6);
		Game.Run("key Escape");
		Game.Seconds(1.1);
		Assert.NotNull(Game.Drawn("TextureArray[0]"));
		Assert.False(Survival.ArcadeStart || Survival.SurvivalStart);
		Assert.False(Engine.quit);
	}
}
