// The host's part, which Unity plays for the game: builds scene 0 (Scenes.cs), then reads commands
// from standard input, one a line, names with spaces in quotes, and runs the engine stand-in's frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		// Invariant culture makes number parsing and printing use a dot on every machine, so
		// "frames 1.5" and "0,0,-4.2" mean the same everywhere.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.build = Scenes.Build;
		Engine.Load(0);
		string line;
		// The loop ends at the end of input, or as soon as any command or game code sets
		// Engine.quit. Preferences are saved once after that.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Run(line, Console.Out);
		PlayerPrefs.Save();
	}

	public static void Run(string line, TextWriter output)
	{
		List<string> words = Words(line);
		try
		{
			switch (words.Count == 0 ? "" : words[0])
			{
				case "": break;
				// Each frame advances 1/60 s, so "frames 120" runs two seconds. The loop stops
				// early if a frame sets quit.
				case "frames": for (int i = int.Parse(words[1]); i > 0 && !Engine.quit; i--) Engine.Frame(1 / 60f); break;
				case "tap": Engine.Tap(float.Parse(words[1]), float.Parse(words[2])); break;
				case "key": Engine.Key((KeyCode)Enum.Parse(typeof(KeyCode), words[1])); break;
				case "screen": foreach (string draw in Engine.draws) output.WriteLine(draw); break;
				case "show": Show(Find(words[1]), output); break;
				case "set": Set(Find(words[1]), words[2], words[3], words[4]); break;
				case "send": Find(words[1]).SendMessage(words[2], words.Count > 3 ? Find(words[3]) : null); break;
				case "load": Engine.Load(int.Parse(words[1])); break;
				case "quit": Engine.quit = true; break;
				default: output.WriteLine("unknown command: " + words[0]); break;
			}
		}
		catch (Exception e)
		{
			// A command given too few words indexes past the list and prints "missing argument".
			// Any other failure prints its message, and the loop reads on.
			output.WriteLine(e is ArgumentOutOfRangeException ? "missing argument" : e.Message);
		}
	}

	static List<string> Words(string line)
	{
		List<string> words = new List<string>();
		for (int i = 0; i < line.Length; i++)
		{
			if (char.IsWhiteSpace(line[i])) continue;
			// A quoted word runs to the next quote, or to the end of the line if it is never
			// closed. Unquoted words end only at a space or a tab. For example, `set "Main Camera"
			// d PauseBool true` gives five words.
			int end = line[i] == '"' ? line.IndexOf('"', i + 1) : line.IndexOfAny(new[] { ' ', '\t' }, i);
			if (end < 0) end = line.Length;
			words.Add(line[i] == '"' ? line.Substring(i + 1, end - i - 1) : line.Substring(i, end - i));
			// This leaves i on the closing quote or separator, and the loop's i++ steps past it.
			i = end;
		}
		return words;
	}

	static GameObject Find(string name)
	{
		GameObject g = Engine.objects.Find(o => o.name == name);
		if (g == null) throw new ArgumentException("no object " + name);
		return g;
	}

	// The object's state and each component's public fields and properties, as an inspector shows them.
	static void Show(GameObject g, TextWriter output)
	{
		output.WriteLine(g.name + " active=" + g.active + " position=" + g.transform.position);
		foreach (Component c in g.GetComponents(typeof(Component)))
		{
			output.WriteLine("  " + c.GetType().Name);
			foreach (MemberInfo m in Members(c.GetType()))
				output.WriteLine("    " + m.Name + " = " + Text(m is FieldInfo ? ((FieldInfo)m).GetValue(c) : ((PropertyInfo)m).GetValue(c)));
		}
	}

	static IEnumerable<MemberInfo> Members(Type type)
	{
		// This skips name from Object, and it skips properties inherited from engine types such as
		// gameObject and transform. A type's own properties, like Transform's parent, are still
		// listed.
		return type.GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.DeclaringType != typeof(UnityEngine.Object)).Cast<MemberInfo>()
			.Concat(type.GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(p => p.DeclaringType.Namespace != "UnityEngine" || p.DeclaringType == type));
	}

	static string Text(object value)
	{
		if (value == null) return "null";
		// A component prints as its object's name, so references stay one word long and are not
		// followed.
		if (value is Component) return ((Component)value).gameObject.name;
		if (value is UnityEngine.Object) return ((UnityEngine.Object)value).name;
		if (value is Array) return "[" + string.Join(", ", ((Array)value).Cast<object>().Select(Text)) + "]";
		return value.ToString();
	}

	// The inspector: bool, int, float, string, or Vector3 as x,y,z.
	static void Set(GameObject g, string component, string member, string text)
	{
		// The name may match the component's type or any base type, and the first such component
		// wins. If none matches, First throws, and Run prints the message.
		Component c = g.GetComponents(typeof(Component)).First(k => Types(k.GetType()).Any(t => t.Name == component));
		FieldInfo f = c.GetType().GetField(member);
		PropertyInfo p = c.GetType().GetProperty(member);
		// If the member is neither a field nor a property, p is null here and the command fails
		// with a null reference.
		Type type = f != null ? f.FieldType : p.PropertyType;
		float[] xyz = type == typeof(Vector3) ? text.Split(',').Select(float.Parse).ToArray() : null;
		object value = xyz != null ? new Vector3(xyz[0], xyz[1], xyz[2]) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		if (f != null) f.SetValue(c, value);
		else p.SetValue(c, value);
	}

	static IEnumerable<Type> Types(Type t)
	{
		for (; t != null; t = t.BaseType) yield return t;
	}
}
