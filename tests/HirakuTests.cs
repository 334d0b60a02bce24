/*
 * Drives the Fase level with Hiraku through Play's helpers and checks what the engine exposes:
 * positions, velocities, animation states, button colours, clones found by name and lines kept in
 * Host.printed. The command strings use the words of Program.Run, where wait counts whole frames
 * of 1/60 s. Every test starts from Falling, so all share its level and first wait.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class HirakuTests
	{
		// Fase with Hiraku, after the first frames, or after the three seconds in which a press
		// does not dive.
		static Hiraku Falling(string wait = "wait 0.05")
		{
			Play.Level("Fase", 2);
			// wait 0.05 is 3 frames, and wait 3.5 is 210 frames.
			Play.Run(wait);
			return Play.Script<Hiraku>("Player");
		}

		static Color Colour(string button)
		{
			return Play.Script<GUITexture>(button).color;
		}

		[Fact]
		public void TiltMovesXAndTheUpDownButtonTogglesVerticalSteering()
		{
			Hiraku hiraku = Falling();
			Play.Run("tilt 1 -0.5", "wait 0.1");
			// After tilt 1 -0.5 and 6 frames, x has reached 60 and y stays 0 while vertical
			// steering is off.
			Assert.Equal("(60.0, 0.0, 0.0)", hiraku.transform.position.ToString());
			Play.Run("click ()SwordGUIUpDw", "wait 1");
			// A red of 0.8 marks the steering as on, and 0.5 marks it as off.
			Assert.Equal(0.8f, Colour("()SwordGUIUpDw").r);
			Assert.InRange(hiraku.transform.position.y, 100, 110);
			Play.Run("click ()SwordGUIUpDw");
			Assert.Equal(0.5f, Colour("()SwordGUIUpDw").r);
		}

		[Fact]
		public void XWrapsAtTheScreensEdges()
		{
			Hiraku hiraku = Falling();
			Play.Run("tilt 0 -1", "wait 0.25");
			Assert.True(hiraku.transform.position.x < 0);
			Play.Run("tilt 0 1", "wait 0.1");
			Assert.True(hiraku.transform.position.x > 0);
		}

		[Fact]
		public void PressingAwayFromTheButtonsDivesAndReleasingEndsIt()
		{
			Hiraku hiraku = Falling("wait 3.5");
			Cube cube = (Cube)Play.Spawn("Cube").GetComponent(typeof(Cube));
			Cloud cloud = (Cloud)Play.Spawn("Cloud").GetComponent(typeof(Cloud));
			Camera camera = Play.Script<Camera>("Main Camera");
			Play.Run("press", "wait 0.1");
			Assert.True(hiraku.animation["rigAction_018"].enabled);
			Assert.True(hiraku.aireffect1.active);
			Assert.True(cube.ativardivinggg && cloud.ativardiving && Play.Script<Metros>("Metros").ativardivinggg);
			// This is below the camera's default fieldOfView of 60.
			Assert.True(camera.fieldOfView < 55);
			Play.Run("release", "wait 0.1");
			Assert.True(hiraku.animation["rigAction_014"].enabled);
			// The release clears the dive flags that the press set on the spawned Cube and Cloud.
			Assert.False(hiraku.aireffect1.active || cube.ativardivinggg || cloud.ativardiving);
			Assert.False(Play.Script<CamerZoomeffect>("Main Camera").isZoomed);
		}

		[Fact]
		public void TheAttackSwingsCoolsDownAndIgnoresTapsMeanwhile()
		{
			Hiraku hiraku = Falling();
			Play.Pick("NovaLaminaC");
			Play.Run("click ()SwordGUIatk");
			Assert.True(hiraku.animation["rigAction_016"].enabled);
			Assert.True(hiraku.sword.active);
			// The button is grey and dim during the cooldown, and white at alpha 0.5 once the
			// cooldown ends.
			Assert.Equal("RGBA(0.500, 0.500, 0.500, 0.100)", Colour("()SwordGUIatk").ToString());
			Play.Run("wait 0.4", "click ()SwordGUIatk");
			Assert.Contains("play Slash", Host.printed);
			// wait 0.4 is 24 frames, so the second tap falls in the cooldown and only one
			// swordcolisor1 copy stands.
			Assert.Single(Host.scene, o => o.name == "swordcolisor1(Clone)");
			Play.Run("wait 5");
			Assert.False(hiraku.sword.active);
			Assert.Equal("RGBA(1.000, 1.000, 1.000, 0.500)", Colour("()SwordGUIatk").ToString());
		}

		[Fact]
		public void ABrokenSwordSwingsWithoutACollider()
		{
			Hiraku hiraku = Falling();
			Play.Run("click ()SwordGUIatk");
			// No blade has been picked yet, so the sword starts broken.
			Assert.True(hiraku.swordBroken);
			Assert.True(hiraku.animation["rigAction_016"].enabled);
			Assert.False(hiraku.sword.active);
			Assert.Null(GameObject.Find("swordcolisor1(Clone)"));
		}

		[Fact]
		public void ABladeMendsTheSwordAndAStarPicksItsSpecial()
		{
			Hiraku hiraku = Falling();
			Assert.True(hiraku.swordBroken);
			Play.Pick("NovaLaminaC");
			Assert.False(hiraku.swordBroken);
			Assert.Null(GameObject.Find("NovaLaminaC(Clone)"));
			Assert.NotNull(GameObject.Find("StarEffect(Clone)"));
			Play.Pick("StarRed");
			Assert.True(hiraku.activateEsp1);
			Play.Pick("StarBlue");
			Assert.True(hiraku.activateEsp2 && !hiraku.activateEsp1);
			Play.Pick("StarYellow");
			Assert.True(hiraku.activateEsp3 && !hiraku.activateEsp2);
		}

		[Fact]
		public void TheSkillButtonRunsThePickedSpecialOnOneCooldown()
		{
			Hiraku hiraku = Falling();
			Play.Pick("NovaLaminaC");
			Play.Pick("StarRed");
			Play.Run("click ()SwordGUIskill", "wait 0.6");
			Assert.NotNull(GameObject.Find("swordcolisor2(Clone)"));
			Assert.NotNull(GameObject.Find("sworderotffect(Clone)"));
			Play.Pick("StarBlue");
			Play.Run("click ()SwordGUIskill");
			// The blue special's tap right after the red one falls in the shared cooldown. After
			// wait 5, the same tap goes through.
			Assert.Null(GameObject.Find("BigHandcolisor(Clone)"));
			Play.Run("wait 5", "click ()SwordGUIskill");
			Assert.NotNull(GameObject.Find("BigHandcolisor(Clone)"));
			Assert.True(hiraku.animation["rigAction_000"].enabled);
			Play.Pick("StarYellow");
			Play.Run("click ()SwordGUIskill", "wait 0.55");
			Assert.Null(GameObject.Find("TrowSwordcolisor(Clone)"));
			Play.Run("wait 3", "click ()SwordGUIskill", "wait 0.55");
			Assert.InRange(GameObject.Find("TrowSwordcolisor(Clone)").rigidbody.velocity.y, -141, -139);
		}

		[Theory]
		[InlineData("Cube")]
		[InlineData("CubeMetal")]
		[InlineData("SpikeBall")]
		public void TouchingAnEnemyPlaysTheHitAndLoadsGameOverASecondLater(string enemy)
		{
			Falling();
			Play.Spawn(enemy);
			// wait 0.9 (54 frames) is too soon, and 0.2 more (12 frames, 1.1 s in all) is enough.
			// Application.LoadLevel only marks the level, which loads at the end of that frame.
			Play.Run("contact Player " + enemy + "(Clone)", "wait 0.9");
			Assert.Contains("play hit", Host.printed);
			Assert.DoesNotContain("level GameOver", Host.printed);
			Play.Run("wait 0.2");
			Assert.Contains("level GameOver", Host.printed);
		}

		[Fact]
		public void TheThrownSwordSmashesCubesAndSoundsOnSpikeBalls()
		{
			Falling();
			Play.Pick("StarYellow");
			Play.Run("click ()SwordGUIskill", "wait 0.55");
			Rigidbody sword = GameObject.Find("TrowSwordcolisor(Clone)").rigidbody;
			Play.Spawn("Cube");
			Play.Spawn("CubeMetal");
			Play.Spawn("SpikeBall");
			// wait 0.02 is one frame, so the hit Cube and CubeMetal are removed by its end and the
			// SpikeBall remains.
			Play.Run("contact TrowSwordcolisor(Clone) Cube(Clone)", "contact TrowSwordcolisor(Clone) CubeMetal(Clone)", "contact TrowSwordcolisor(Clone) SpikeBall(Clone)", "wait 0.02");
			Assert.Null(GameObject.Find("Cube(Clone)") ?? GameObject.Find("CubeMetal(Clone)"));
			Assert.NotNull(GameObject.Find("SpikeBall(Clone)"));
			// There is one boxExplode copy for each smashed cube.
			Assert.Equal(2, Host.scene.Count(o => o.name == "boxExplode(Clone)"));
			// The sword's y velocity goes from about -140 to about -340 after the hits.
			Assert.InRange(sword.velocity.y, -341, -339);
			Assert.Contains("play hitSpike", Host.printed);
		}
	}
}
