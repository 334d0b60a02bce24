// Stand-in of the Unity engine (UnityEngine), not Unity itself: its value types and static
// services with the members that src/ calls, kept plain. What they print goes through Host.Print.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}
	}

	public struct Vector3
	{
		public static readonly Vector3 zero = new Vector3(0, 0, 0);
		public static readonly Vector3 left = new Vector3(-1, 0, 0);
		public static readonly Vector3 up = new Vector3(0, 1, 0);

		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 v, float d)
		{
			return new Vector3(v.x * d, v.y * d, v.z * d);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public override string ToString()
		{
			return "(" + x.ToString("0.0") + ", " + y.ToString("0.0") + ", " + z.ToString("0.0") + ")";
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		// Unity's order: about z, then x, then y, in degrees.
		public static Quaternion Euler(float x, float y, float z)
		{
			float sx = (float)Math.Sin(x * Math.PI / 360), cx = (float)Math.Cos(x * Math.PI / 360);
			float sy = (float)Math.Sin(y * Math.PI / 360), cy = (float)Math.Cos(y * Math.PI / 360);
			float sz = (float)Math.Sin(z * Math.PI / 360), cz = (float)Math.Cos(z * Math.PI / 360);
			Quaternion q;
			q.x = cy * sx * cz + sy * cx * sz;
			q.y = sy * cx * cz - cy * sx * sz;
			q.z = cy * cx * sz - sy * sx * cz;
			q.w = cy * cx * cz + sy * sx * sz;
			return q;
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			float tx = 2 * (q.y * v.z - q.z * v.y);
			float ty = 2 * (q.z * v.x - q.x * v.z);
			float tz = 2 * (q.x * v.y - q.y * v.x);
			return new Vector3(v.x + q.w * tx + q.y * tz - q.z * ty, v.y + q.w * ty + q.z * tx - q.x * tz, v.z + q.w * tz + q.x * ty - q.y * tx);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString()
		{
			return "RGBA(" + r.ToString("0.000") + ", " + g.ToString("0.000") + ", " + b.ToString("0.000") + ", " + a.ToString("0.000") + ")";
		}
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public enum TouchPhase
	{
		Began
	}

	public enum RigidbodyConstraints
	{
		None
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Max(0, Math.Min(1, t));
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		// The maximum is excluded, as in Unity.
		public static int Range(int min, int max)
		{
			return max > min ? generator.Next(min, max) : min;
		}

		public static float Range(float min, float max)
		{
			// Unity's float Range can return max, but NextDouble stays below 1, so this one never
			// does.
			return min + (float)generator.NextDouble() * (max - min);
		}
	}

	public static class Time
	{
		// The host sets deltaTime each frame: the frame's seconds times timeScale.
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Input
	{
		// The host sets these; mouseDown, mouseUp, keyDown and touches last one frame.
		public static bool mouseDown;
		public static bool mouseUp;
		public static KeyCode keyDown;
		public static Vector3 mousePosition;
		public static Vector3 acceleration;
		public static Touch[] touches = new Touch[0];

		public static bool GetMouseButtonDown(int button)
		{
			// Only the left button counts here: any other number gives false, whereas Unity also
			// reports the right and middle buttons.
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && mouseUp;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return key == keyDown;
		}
	}

	public static class Application
	{
		// The level is loaded at the end of the frame.
		public static void LoadLevel(string name)
		{
			Host.level = name;
		}

		public static void Quit()
		{
			// This only sets the flag that ends Program.Main's loop, whereas Unity closes the
			// player.
			Host.quit = true;
			Host.Print("quit");
		}

		public static void OpenURL(string url)
		{
			// This only prints the address, whereas Unity opens it in the browser.
			Host.Print("open " + url);
		}
	}

	public static class PlayerPrefs
	{
		// Kept in memory only.
		internal static Dictionary<string, int> prefs = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			prefs.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed at 800 by 480, unlike Unity, which reports the device's screen.
		/// </summary>
		public static int width = 800;
		public static int height = 480;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Host.Print(message.ToString());
		}
	}

	public static class Physics
	{
		// Layers are not modelled: contacts come from the host.
		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
		{
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
