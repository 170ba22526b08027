// Stand-in for the Unity engine's static services: Time, Screen, Input, Debug, Application,
// PlayerPrefs, WaitForSeconds, and GUI drawing, which records each frame's draws for the host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
	}

	public static class Screen
	{
		public static int width = 1366, height = 768;
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.keys.Contains(key); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Application
	{
		public static void Quit() { Engine.quit = true; }

		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }

		// At the end of the frame.
		public static void LoadLevel(int index) { Engine.level = index; }
	}

	// Kept in memory, read from PlayerPrefs.txt (key=value lines) in the working folder at first use,
	// and written back by Save when the application quits.
	public static class PlayerPrefs
	{
		const string File = "PlayerPrefs.txt";
		internal static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
					values = System.IO.File.Exists(File) ? System.IO.File.ReadAllLines(File).Where(l => l.Contains('=')).ToDictionary(l => l.Split('=')[0], l => int.Parse(l.Split('=')[1])) : new Dictionary<string, int>();
				return values;
			}
		}

		public static int GetInt(string key)
		{
			int value;
			return Values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) { Values[key] = value; }

		public static void Save() { System.IO.File.WriteAllLines(File, Values.Select(p => p.Key + "=" + p.Value)); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Texture : Object
	{
		public Texture(string name) { this.name = name; }
	}

	public class GUIStyle
	{
		public int fontSize;

		public static implicit operator GUIStyle(string name) { return new GUIStyle(); }
	}

	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image)
		{
			Engine.draws.Add("texture " + (image == null ? "none" : image.name) + " " + position);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Engine.draws.Add("label \"" + text.Replace("\n", "\\n") + "\" " + position);
		}

		public static bool Button(Rect position, string text, GUIStyle style) { return Engine.Take(position); }

		public static bool RepeatButton(Rect position, string text, GUIStyle style) { return Engine.Take(position); }
	}
}
