/*
 * Drives the Menu, Select and GameOver levels through Play, which calls Host.Reset, registers the
 * levels and loads one, then feeds each text command to Program.Run. Each test checks what the
 * commands left behind: lines in Host.printed, the Host.quit flag, PlayerPrefs values, or the text
 * and scale of named objects. A test that checks two buttons reloads the level with Play.Level
 * before the second one, so each button starts from a new run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class MenuTests
	{
		[Fact]
		public void PlayLoadsSelectAndCloseOrEscapeQuits()
		{
			// Each level load shows up in Host.printed as a "level" line followed by the level's
			// name, which is what the Contains checks look for.
			Play.Level("Menu");
			Play.Run("click Play");
			Assert.Contains("level Select", Host.printed);
			Play.Level("Menu");
			Play.Run("click fechar");
			Assert.True(Host.quit);
			Play.Level("Menu");
			Play.Run("key Escape");
			Assert.True(Host.quit);
		}

		[Fact]
		public void MenuShowsTheLastAndBestDistance()
		{
			Play.Level("Menu");
			// These prefs are written after the level loads, and the wait lets the menu show them
			// as plain integers with no unit.
			PlayerPrefs.SetInt("Metros", 12);
			PlayerPrefs.SetInt("HighMetros", 40);
			Play.Run("wait 0.1");
			Assert.Equal("12", Play.Script<TextMesh>("DisplayPontos").text);
			Assert.Equal("40", Play.Script<TextMesh>("HighDisplayPontos").text);
		}

		[Fact]
		public void LinksOpenTheirAddressesAndTheScreenNeverSleeps()
		{
			Play.Level("Menu");
			// Setting the timeout to zero first means the -1 checked at the end must have been
			// written by the menu during the run.
			Screen.sleepTimeout = 0;
			Play.Run("touch botaoFace", "touch botaoTwit", "touch botaoyou", "click Play");
			// Only lines starting with "open " are kept, and Assert.Collection needs exactly
			// three, in the order the link buttons were touched, so the Play click adds none.
			Assert.Collection(Host.printed.Where(line => line.StartsWith("open ")),
				line => Assert.Contains("facebook.com", line),
				line => Assert.Contains("twitter.com", line),
				line => Assert.Contains("youtube.com", line));
			Assert.Equal(-1, Screen.sleepTimeout);
		}

		[Fact]
		public void PauseStopsTheDistanceAndResumeRestartsIt()
		{
			Play.Level("Fase", 1);
			Play.Run("wait 1", "pause");
			Metros metros = Play.Script<Metros>("Metros");
			float distance = metros.metros;
			Play.Run("wait 1");
			Assert.Equal(distance, metros.metros);
			Play.Run("resume", "wait 1");
			// After resume, one second adds about 5 to the distance. The 0.1 margin allows for
			// frame timing, and the paused second before it added nothing.
			Assert.InRange(metros.metros, distance + 4.9f, distance + 5.1f);
		}

		[Fact]
		public void SelectSavesTheChoiceDrawsItLargerAndLoadsTheLevels()
		{
			Play.Level("Select");
			// Each choice is saved as a number: Hiraku saves player 2 and hard mode saves mode 2,
			// the same values Play.Level takes for Fase.
			Play.Run("click selectHiraku", "click selectHardMode");
			Assert.Equal(2, PlayerPrefs.GetInt("PlayerSelecionado"));
			Assert.Equal(2, PlayerPrefs.GetInt("HardNormalMode"));
			// The chosen entry is drawn larger: Hiraku at 0.4 against the robot's 0.3, and the
			// chosen hard mode at 0.26.
			Assert.Equal(0.4f, Play.Script<GUITexture>("selectHiraku").transform.localScale.x);
			Assert.Equal(0.3f, Play.Script<GUITexture>("selectRobo").transform.localScale.x);
			Assert.Equal(0.26f, Play.Script<GUITexture>("selectHardMode").transform.localScale.x);
			Play.Run("click Play");
			Assert.Contains("level Fase", Host.printed);
			Play.Level("Select");
			Play.Run("click Menu");
			Assert.Contains("level Menu", Host.printed);
		}

		[Fact]
		public void SelectTurnsMissingPrefsIntoTheRobotAndNormalMode()
		{
			Play.Level("Select");
			// Play.Level wrote 0 for both prefs, and a short wait is enough for Select to replace
			// them with 1, the robot and normal mode, and to draw the robot at 0.5.
			Play.Run("wait 0.05");
			Assert.Equal(1, PlayerPrefs.GetInt("PlayerSelecionado"));
			Assert.Equal(1, PlayerPrefs.GetInt("HardNormalMode"));
			Assert.Equal(0.5f, Play.Script<GUITexture>("selectRobo").transform.localScale.x);
			Assert.Equal(0.26f, Play.Script<GUITexture>("selectNormalMode").transform.localScale.x);
		}

		[Fact]
		public void GameOverShowsTheScoresAndItsButtonsLoadTheLevels()
		{
			Play.Level("GameOver");
			PlayerPrefs.SetInt("Score", 3);
			PlayerPrefs.SetInt("High", 7);
			Play.Run("wait 0.05");
			// GameOver shows Score and High through GUIText, while Menu shows the distances
			// through TextMesh.
			Assert.Equal("3", Play.Script<GUIText>("DisplayPontos").text);
			Assert.Equal("7", Play.Script<GUIText>("HighDisplayPontos").text);
			Play.Run("click Play");
			Assert.Contains("level Fase", Host.printed);
			Play.Level("GameOver");
			Play.Run("click Menu");
			// Clicking Menu prints "ads off" just before the Menu load, so the last two printed
			// lines must be exactly these, in this order.
			Assert.Equal(new[] { "ads off", "level Menu" }, Host.printed.Skip(Host.printed.Count - 2));
		}
	}
}
