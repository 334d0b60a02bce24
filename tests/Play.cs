using System.Linq;
using UnityEngine;

namespace Tests
{
	// Plays the example's levels as a player would, through its commands.
	static class Play
	{
		// A new run of the game at the level, with the player and mode that Select saves.
		public static void Level(string name, int player = 0, int mode = 0)
		{
			Host.Reset();
			Levels.Register();
			PlayerPrefs.SetInt("PlayerSelecionado", player);
			PlayerPrefs.SetInt("HardNormalMode", mode);
			Host.Load(name);
		}

		public static void Run(params string[] lines)
		{
			foreach (string line in lines)
				Program.Run(line);
		}

		// The things that the waves spawn.
		public static GameObject[] Prefabs()
		{
			spanwPointTime waves = Script<spanwPointTime>("spanwPointTime");
			return waves.enemyPrefabs.Concat(waves.enemyPrefabs2).Concat(waves.enemyPrefabs3).ToArray();
		}

		// A clone of one of them, at the origin.
		public static GameObject Spawn(string name)
		{
			GameObject prefab = Prefabs().First(p => p.name == name);
			return (GameObject)Object.Instantiate(prefab, Vector3.zero, Quaternion.Euler(0, 0, 0));
		}

		// Spawns the pickup and Hiraku takes it.
		public static void Pick(string name)
		{
			Spawn(name);
			Run("contact Player " + name + "(Clone)", "wait 0.02");
		}

		public static T Script<T>(string name) where T : Component
		{
			return (T)Program.Named(name).GetComponent(typeof(T));
		}
	}
}
