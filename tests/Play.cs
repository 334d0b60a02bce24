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

		// A clone of one of the things that the waves spawn, at the origin.
		public static GameObject Spawn(string name)
		{
			spanwPointTime waves = Script<spanwPointTime>("spanwPointTime");
			GameObject prefab = waves.enemyPrefabs.Concat(waves.enemyPrefabs2).Concat(waves.enemyPrefabs3).First(p => p.name == name);
			return (GameObject)Object.Instantiate(prefab, Vector3.zero, Quaternion.Euler(0, 0, 0));
		}

		public static T Script<T>(string name) where T : Component
		{
			return (T)Program.Named(name).GetComponent(typeof(T));
		}
	}
}
