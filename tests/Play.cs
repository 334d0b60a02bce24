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

		public static T Script<T>(string name) where T : Component
		{
			return (T)Program.Named(name).GetComponent(typeof(T));
		}
	}
}
