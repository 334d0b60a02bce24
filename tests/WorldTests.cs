/*
 * Plays Fase with Hiraku (player 2) in normal or hard mode (mode 1 or 2) and checks the world
 * around the player. It covers how fast spawned things rise and how a press speeds them up, which
 * prefab arrays the wave spawner uses in each mode and where it places them, the distance and
 * score prefs, the destructor, the shadow, and the day or night sky. Waves finds clones by the
 * "(Clone)" suffix that Instantiate adds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class WorldTests
	{
		// The clones of these prefabs in the scene.
		static GameObject[] Waves(GameObject[] prefabs)
		{
			// Matching is by name only, so clones made by Play.Spawn count as well as those made
			// by waves.
			return Host.scene.Where(o => prefabs.Any(prefab => o.name == prefab.name + "(Clone)")).ToArray();
		}

		[Fact]
		public void ThingsRiseFasterWhileDivingAndASwordHitOnACubeSpawnsPoints()
		{
			Play.Level("Fase", 2, 2);
			Play.Run("wait 0.05");
			// Hiraku takes the blade pickup, the sword button is clicked, and a cube touched by
			// swordcolisor1 leaves a points clone behind.
			Play.Pick("NovaLaminaC");
			Play.Run("click ()SwordGUIatk");
			Play.Spawn("Cube");
			Play.Run("contact swordcolisor1(Clone) Cube(Clone)");
			Assert.NotNull(GameObject.Find("points(Clone)"));
			// After 3.5 s with no press, each thing rises at its own speed: a cube between 0.1 and
			// 50, a cloud at about 100, and a blade up to 25.
			Play.Run("wait 3.5");
			Rigidbody cube = Play.Spawn("Cube").rigidbody;
			Rigidbody cloud = Play.Spawn("Cloud").rigidbody;
			Rigidbody blade = Play.Spawn("NovaLaminaC").rigidbody;
			Play.Run("wait 0.5");
			Assert.InRange(cube.velocity.y, 0.1f, 50);
			Assert.InRange(cloud.velocity.y, 99, 101);
			Assert.InRange(blade.velocity.y, 0.1f, 25);
			// After a press, a new cube reaches at least 50, and the cloud already in the scene
			// gains about 250 on top of its earlier speed.
			Play.Run("press", "wait 0.1");
			float before = cloud.velocity.y;
			cube = Play.Spawn("Cube").rigidbody;
			Play.Run("wait 0.5");
			Assert.True(cube.velocity.y >= 50);
			Assert.InRange(cloud.velocity.y - before, 249, 251);
		}

		[Fact]
		public void NormalWavesSpawnTheFirstPrefabsThenTheSecondAndPast500MAnotherWave()
		{
			Play.Level("Fase", 2, 1);
			spanwPointTime waves = Play.Script<spanwPointTime>("spanwPointTime");
			// By 7 s only enemyPrefabs clones exist, and at least one has an x that is not a
			// multiple of 100, so normal waves are not placed exactly on the points.
			Play.Run("wait 7");
			Assert.NotEmpty(Waves(waves.enemyPrefabs));
			Assert.Equal(Waves(Play.Prefabs()).Length, Waves(waves.enemyPrefabs).Length);
			Assert.Contains(Waves(Play.Prefabs()), clone => clone.transform.position.x % 100 != 0);
			Play.Run("press", "wait 16");
			// Except drops prefabs shared with the first array, so the clones it finds can only
			// come from the second array.
			Assert.NotEmpty(Waves(waves.enemyPrefabs2.Except(waves.enemyPrefabs).ToArray()));
			// After another 31 s, spawn2 is false, yet the clone count still grows over the next 5
			// s, so spawning goes on.
			Play.Run("wait 31");
			Assert.False(waves.spawn2);
			int spawned = Waves(Play.Prefabs()).Length;
			Play.Run("wait 5");
			Assert.True(Waves(Play.Prefabs()).Length > spawned);
		}

		[Fact]
		public void HardWavesSpawnFasterFromTheThirdPrefabsRightAtThePoints()
		{
			Play.Level("Fase", 2, 2);
			// In hard mode, 3.8 s is enough for at least five clones, all from enemyPrefabs3, each
			// exactly at x -100, 0 or 100.
			Play.Run("wait 3.8");
			GameObject[] spawned = Waves(Play.Prefabs());
			Assert.True(spawned.Length >= 5);
			Assert.Equal(spawned.Length, Waves(Play.Script<spanwPointTime>("spanwPointTime").enemyPrefabs3).Length);
			Assert.All(spawned, clone => Assert.Contains(clone.transform.position.x, new float[] { -100, 0, 100 }));
		}

		[Fact]
		public void DistanceIsCountedShownAndSavedAndScoresAdd()
		{
			Play.Level("Fase", 2);
			// Two seconds at 5 per second gives the shown "10m". The saved Metros is 9 or 10, and
			// HighMetros equals it.
			Play.Run("wait 2");
			Metros metros = Play.Script<Metros>("Metros");
			Assert.Equal("10m", metros.displayMetros.text);
			Assert.InRange(PlayerPrefs.GetInt("Metros"), 9, 10);
			Assert.Equal(PlayerPrefs.GetInt("Metros"), PlayerPrefs.GetInt("HighMetros"));
			Play.Run("wait 1.5", "press", "wait 0.1");
			float distance = metros.metros;
			Play.Run("wait 1");
			// After a press the distance grows twice as fast, about 10 per second.
			Assert.InRange(metros.metros - distance, 9.9f, 10.1f);
			// Together scor1 and scor2 add 75. It is saved to Score and to HighScore, a different
			// key from the High used by points.
			metros.scor1();
			metros.scor2();
			Play.Run("wait 0.02");
			Assert.Equal(75, PlayerPrefs.GetInt("Score"));
			Assert.Equal(75, PlayerPrefs.GetInt("HighScore"));
		}

		[Fact]
		public void DivingWithNoCloudSpeedsUpAMetalCube()
		{
			Play.Level("Fase", 2, 2);
			Play.Run("wait 3.5", "press", "wait 0.1");
			// No object is tagged Cloud here, yet the press still speeds a metal cube up to 50 or
			// more.
			Rigidbody metal = Play.Spawn("CubeMetal").rigidbody;
			Play.Run("wait 0.5");
			Assert.Empty(GameObject.FindGameObjectsWithTag("Cloud"));
			Assert.True(metal.velocity.y >= 50);
		}

		[Fact]
		public void TheDestructorRemovesPickupsAndWhatCollidesAndEffectsGoInTime()
		{
			Play.Level("Fase", 2);
			Play.Run("wait 0.05");
			Play.Spawn("StarBlue");
			Play.Spawn("Cube");
			// The destructor removes the star and the cube it touches but leaves PontosColisor in
			// place.
			Play.Run("contact Destructor StarBlue(Clone)", "contact Destructor Cube(Clone)", "contact Destructor PontosColisor", "wait 0.02");
			Assert.Null(GameObject.Find("StarBlue(Clone)") ?? GameObject.Find("Cube(Clone)"));
			Assert.NotNull(GameObject.Find("PontosColisor"));
			Play.Pick("NovaLaminaC");
			// The StarEffect from picking the blade is still there about 0.92 s after the pickup
			// and is gone by about 1.12 s.
			Play.Run("wait 0.9");
			Assert.NotNull(GameObject.Find("StarEffect(Clone)"));
			Play.Run("wait 0.2");
			Assert.Null(GameObject.Find("StarEffect(Clone)"));
		}

		[Fact]
		public void TheShadowFollowsThePlayersXAtItsOwnHeight()
		{
			Play.Level("Fase", 2);
			// The tilt moves the player away from x 0 and then stops. The shadow copies the
			// player's x exactly but keeps its own y of -100.
			Play.Run("tilt 0 -0.5", "wait 0.1", "tilt 0 0", "wait 0.05");
			Vector3 shadow = GameObject.Find("Shadow").transform.position;
			Assert.NotEqual(0, shadow.x);
			Assert.Equal(GameObject.FindWithTag("Player").transform.position.x, shadow.x);
			Assert.Equal(-100, shadow.y);
		}

		[Fact]
		public void TheSkyIsDayOrNightOnTheMainCamera()
		{
			Play.Level("Fase", 1);
			Play.Run("wait 0.05");
			ChangeDayNight sky = Play.Script<ChangeDayNight>("Main Camera");
			// Either sky passes this check, as long as the material matches the one that rand
			// selects, with 1 meaning day.
			Assert.Same(sky.rand == 1 ? sky.daymaterial : sky.nightmaterial, Play.Script<Skybox>("Main Camera").material);
		}
	}
}
