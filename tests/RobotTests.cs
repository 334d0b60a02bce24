/*
 * Plays Fase with player 1, the robot, and checks which player is spawned for each choice, the
 * robot's fall, flap, ceiling and death, the pipes that start after the first press, and scoring
 * through the PontosColisor trigger. A collision is sent as a "contact" command naming the two
 * objects, and short waits let the scripts run before each check.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class RobotTests
	{
		[Fact]
		public void FaseSpawnsTheChosenPlayerOrNone()
		{
			// Players 1 and 2 each spawn a clone tagged Player, while player 3 spawns nothing, so
			// FindWithTag returns null.
			Play.Level("Fase", 1);
			Play.Run("wait 0.05");
			Assert.Equal("Robo(Clone)", GameObject.FindWithTag("Player").name);
			Play.Level("Fase", 2);
			Play.Run("wait 0.05");
			Assert.Equal("Hiraku(Clone)", GameObject.FindWithTag("Player").name);
			Play.Level("Fase", 3);
			Play.Run("wait 0.05");
			Assert.Null(GameObject.FindWithTag("Player"));
		}

		[Fact]
		public void TheRobotFallsAndAPressFlapsIt()
		{
			Play.Level("Fase", 1);
			Play.Run("wait 0.5");
			GameObject robot = GameObject.FindWithTag("Player");
			// After half a second with no press, the robot falls faster than 400 downward. A press
			// then sets the vertical speed to exactly 300 and plays the flap sound.
			Assert.True(robot.rigidbody.velocity.y < -400);
			Play.Run("press");
			Assert.Equal(300, robot.rigidbody.velocity.y);
			Assert.Contains("play asassound", Host.printed);
			Play.Run("wait 0.05");
			Assert.True(robot.animation["ArmatureAction"].enabled);
			Assert.Equal(5, robot.animation["ArmatureAction"].speed);
		}

		[Fact]
		public void TheRobotNeverRisesAbove240()
		{
			Play.Level("Fase", 1);
			Play.Run("wait 0.05");
			GameObject robot = GameObject.FindWithTag("Player");
			// Placed at 300, above the ceiling, the robot is back at 240 or below after one short
			// wait.
			robot.transform.position = new Vector3(0, 300, 0);
			Play.Run("wait 0.02");
			Assert.True(robot.transform.position.y <= 240);
		}

		[Fact]
		public void ACollisionKillsTheRobotAndLoadsGameOver()
		{
			Play.Level("Fase", 1);
			Play.Run("wait 0.05", "press");
			GameObject robot = GameObject.FindWithTag("Player");
			// The second press comes after the collision. A count of exactly one flap sound
			// therefore shows that the dead robot ignores presses, and the death animation has
			// replaced the flap animation.
			Play.Run("contact Player Cano(Clone)", "press");
			Assert.NotNull(GameObject.Find("fumaca(Clone)"));
			Assert.Contains("play colisionsound", Host.printed);
			Assert.Equal(1, Host.printed.Count(line => line == "play asassound"));
			Assert.True(robot.animation["ArmatureAction_001"].enabled);
			Assert.False(robot.animation["ArmatureAction"].enabled);
			// The GameOver load is only checked after this wait, so it may come a little after the
			// death.
			Play.Run("wait 0.05");
			Assert.Contains("level GameOver", Host.printed);
		}

		[Fact]
		public void PipesComeAfterThePressEveryCooldownAndMoveLeft()
		{
			Play.Level("Fase", 1);
			Play.Run("wait 1");
			// No pipe appears in the first second without a press. The press then spawns one at
			// once, at x 300.
			Assert.Null(GameObject.Find("Cano(Clone)"));
			Play.Run("press");
			Transform pipe = GameObject.Find("Cano(Clone)").transform;
			Assert.Equal("(300.0, 0.0, 0.0)", pipe.position.ToString());
			Play.Run("wait 1");
			// Pipes move left at about 100 per second, so after one second the pipe is near x 200.
			Assert.InRange(pipe.position.x, 195, 205);
			Assert.Single(Host.scene, o => o.name == "Cano(Clone)");
			Play.Run("wait 1.05");
			// The next pipe comes only after a cooldown of a little over one second, so there is a
			// single pipe at 1 s and two after another 1.05 s.
			Assert.Equal(2, Host.scene.Count(o => o.name == "Cano(Clone)"));
		}

		[Fact]
		public void APontosColisorTriggerAddsAPointAndSavesIt()
		{
			Play.Level("Fase", 1);
			Play.Run("wait 0.05", "contact Player PontosColisor", "wait 0.02");
			Assert.Contains("play pointgetsound", Host.printed);
			Assert.Equal("1", Play.Script<GUIText>("Pontos").text);
			// One trigger gives one point, shown in the Pontos text and saved to both Score and
			// High.
			Assert.Equal(1, PlayerPrefs.GetInt("Score"));
			Assert.Equal(1, PlayerPrefs.GetInt("High"));
		}

		[Fact]
		public void OnlyAPontosColisorTriggerAddsAPoint()
		{
			Play.Level("Fase", 1);
			Play.Run("wait 0.1");
			// A star touching the player adds no point and plays no point sound, so scoring
			// depends on which object the player hit.
			Play.Spawn("StarRed");
			Play.Run("contact Player StarRed(Clone)", "wait 0.1");
			Assert.Equal(0, Play.Script<PlayerPontos>("Player").QuantPontos);
			Assert.DoesNotContain("play pointgetsound", Host.printed);
		}
	}
}
