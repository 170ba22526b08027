using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test is a new run of the program: empty prefs, the game's statics as they were at start, and
// the host's scene n. Commands go through the host as a user types them.
static class Game
{
	static readonly Dictionary<FieldInfo, object> statics = typeof(MainMenue).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
	public static readonly StringWriter Output = new StringWriter();
	public static IEnumerable<int> Loaded { get { return Regex.Matches(Output.ToString(), @"^scene (\d+)$", RegexOptions.Multiline).Select(m => int.Parse(m.Groups[1].Value)); } }

	public static void Load(int n, params (string key, int value)[] prefs)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Reset();
		foreach (var s in statics) s.Key.SetValue(null, s.Value);
		foreach (var p in prefs) PlayerPrefs.SetInt(p.key, p.value);
		Console.SetOut(Output);
		Engine.build = Scenes.Build;
		Engine.Load(n);
		Output.GetStringBuilder().Clear();
	}

	public static void Run(string command) { Program.Run(command, Output); }

	public static void Frames(int n) { Run("frames " + n); }

	public static void Seconds(double s) { Frames((int)Math.Round(s * 60)); }

	// Taps the middle of what the last frame drew with this texture, during one frame.
	public static void Tap(string texture)
	{
		Rect r = Drawn(texture).Value;
		Run(FormattableString.Invariant($"tap {r.x + r.width / 2} {r.y + r.height / 2}"));
		Frames(1);
	}

	public static Rect? Drawn(string what)
	{
		string draw = Engine.draws.LastOrDefault(d => d.StartsWith(what.Contains('"') ? "label " + what + " " : "texture " + what + " "));
		if (draw == null) return null;
		float[] v = Regex.Match(draw, @"\(([^)]*)\)$").Groups[1].Value.Split(", ").Select(float.Parse).ToArray();
		return new Rect(v[0], v[1], v[2], v[3]);
	}

	public static GameObject Find(string name) { return Engine.objects.Find(o => o.name == name); }

	public static T Get<T>(string name) where T : Component { return Find(name).GetComponent<T>(); }

	public static d State { get { return Get<d>("Main Camera"); } }
}
