/*
 * Drives the main menu and level select with typed clicks, keys and waits, then checks the drawn
 * textures and buttons, the console lines, the loaded scene and the saved preferences. Each test
 * starts from the fresh shared state and private prefs file that Play sets up.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void MainMenuOpensLevelsStoreAndExitPrompt ()
	{
		Run ("wait 0.1");
		Assert.Contains ("texture backgroung 0 0 800 480", Engine.Draws);
		// The btnExit texture must no longer be drawn after the Escape and the click at 500 280
		// that follow the store click.
		Run ("click 200 390", "key Escape", "click 500 280", "wait 0.1");
		Assert.Contains ("url https://play.google.com/store/apps/details?id=YOUR_APP_ID", output);
		Assert.DoesNotContain ("texture btnExit 160 112 480 288", Engine.Draws);
		Run ("click 200 280");
		Assert.Equal (1, Application.loadedLevel);
		Run ("key Escape", "key Escape", "click 250 280");
		Assert.Equal ("quit", output [output.Count - 1]);
		Assert.True (Engine.quit);
	}

	[Fact]
	public void LevelSelectOpensOnSavedLevelAndPlaysUnlockedOnes ()
	{
		PlayerPrefs.SetInt ("unlockLevel", 3);
		Run ("click 200 280", "wait 0.1");
		Assert.Contains ("texture Gamelevel3 320 144 160 192", Engine.Draws);
		Run ("click 560 230", "wait 0.1");
		Assert.Contains ("texture LevelLocked 344 163.2 120 144", Engine.Draws);
		Assert.DoesNotContain ("button play 320 350.4 160 48", Engine.Draws);
		Run ("click 200 230", "click 400 370");
		Assert.Equal (3, PlayerPrefs.GetInt ("selectedLevel"));
		// This is the last four lines minus the final one. With N lines, GetRange takes indices
		// N-4 to N-2, so the spinner, the click sound and the load of scene 2 must come in that
		// order just before one more line.
		Assert.Equal (new[] { "spinner", "sound buttonClick", "scene 2 loaded" }, output.GetRange (output.Count - 4, 3));
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void SavedProgressIsCappedAtTenAndBackIsSilentWithSoundOff ()
	{
		File.WriteAllLines (PlayerPrefs.path, new[] { "unlockLevel\t15", "SoundOn\tFalse" });
		// Assigning the path drops the cached values, so the lines just written are read on the
		// next lookup.
		PlayerPrefs.path = PlayerPrefs.path;
		Run ("click 200 280", "wait 0.1");
		Assert.Contains ("texture Gamelevel10 320 144 160 192", Engine.Draws);
		Run ("click 560 230", "wait 0.1");
		Assert.Contains ("texture LevelLocked 344 163.2 120 144", Engine.Draws);
		Run ("click 100 60");
		Assert.Equal (0, Application.loadedLevel);
		Run ("click 200 280", "key Escape");
		Assert.Equal (0, Application.loadedLevel);
		Assert.DoesNotContain ("sound buttonClick", output);
	}

	[Fact]
	public void DemoClickLogs ()
	{
		Run ("press demo");
		Assert.Contains ("i'm here", output);
	}
}
