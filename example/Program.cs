// The start: it does the host's part that Unity's player and scenes would do. It registers the
// four levels' builders (Levels.cs), loads "Menu" and plays the commands typed on standard input.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// One frame is 1/60 s, and wait rounds its seconds to whole frames. For example, wait 0.5 runs
	/// 30 frames and wait 0.02 runs one (1.2 rounded).
	/// </summary>
	const float frame = 1 / 60f;

	public static void Main()
	{
		Levels.Register();
		Host.Load("Menu");
		string line;
		// The loop stops on Application.Quit or at the end of input. A failing command prints its
		// message, and the next line still runs.
		while (!Host.quit && (line = Console.ReadLine()) != null)
		{
			try
			{
				Run(line);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}
	}

	public static void Run(string line)
	{
		string[] words = line.Trim().Split(' ');
		// rest is everything after the first word, so click, show and key take a name with spaces.
		// contact splits on single spaces and uses only words 1 and 2.
		string rest = line.Trim().Substring(words[0].Length).Trim();
		switch (words[0])
		{
			case "click":
				// The down and the up fall in two separate frames, because Host.Frame clears both
				// flags at its end.
				Input.mousePosition = Centre(rest);
				Input.mouseDown = true;
				Host.Frame(frame);
				Input.mouseUp = true;
				Host.Frame(frame);
				break;
			case "touch":
				Input.touches = new Touch[] { new Touch { phase = TouchPhase.Began, position = Centre(rest) } };
				Host.Frame(frame);
				break;
			case "press":
			case "release":
				// The point (-1, -1) lies outside every button built in Levels.cs, so a press or
				// release never hits one.
				Input.mousePosition = new Vector3(-1, -1, 0);
				Input.mouseDown = words[0] == "press";
				Input.mouseUp = words[0] == "release";
				Host.Frame(frame);
				break;
			case "tilt":
				// tilt runs no frame. Host.Frame leaves acceleration as it is, so the tilt holds
				// until the next one.
				Input.acceleration = new Vector3(Number(words[1]), Number(words[2]), 0);
				break;
			case "key":
				Input.keyDown = (KeyCode)Enum.Parse(typeof(KeyCode), rest);
				Host.Frame(frame);
				break;
			case "wait":
				for (int i = (int)Math.Round(Number(rest) / frame); i > 0; i--)
					Host.Frame(frame);
				break;
			case "contact":
				Host.Contact(Named(words[1]), Named(words[2]));
				break;
			case "pause":
			case "resume":
				Host.Pause(words[0] == "pause");
				break;
			case "show":
				Show(Named(rest));
				break;
		}
	}

	// An object of the scene, by its name or else by its tag.
	public static GameObject Named(string name)
	{
		// Find and FindWithTag search only active objects of Host.scene, so prefabs are never
		// found. A name match wins over a tag.
		GameObject found = GameObject.Find(name) ?? GameObject.FindWithTag(name);
		if (found == null)
			throw new ArgumentException("no object " + name);
		return found;
	}

	static Vector3 Centre(string name)
	{
		Vector3 position = Named(name).transform.position;
		return new Vector3(position.x * Screen.width, position.y * Screen.height, 0);
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	// The object's position, velocity, text and its scripts' public fields.
	static void Show(GameObject o)
	{
		string line = o.name + " position " + o.transform.position;
		if (o.rigidbody != null)
			line += " velocity " + o.rigidbody.velocity;
		GUIText guiText = (GUIText)o.GetComponent(typeof(GUIText));
		TextMesh textMesh = (TextMesh)o.GetComponent(typeof(TextMesh));
		if (guiText != null || textMesh != null)
			line += " text " + (guiText != null ? guiText.text : textMesh.text);
		Console.WriteLine(line);
		foreach (Component component in o.components)
		{
			if (component is MonoBehaviour)
			{
				// Only fields declared by the script's own type are listed; inherited ones are
				// not.
				foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
					Console.WriteLine("  " + component.GetType().Name + "." + field.Name + " = " + field.GetValue(component));
			}
		}
	}
}
