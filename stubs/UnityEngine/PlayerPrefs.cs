// Stand-in for the Unity engine's PlayerPrefs: saved ints and floats, kept in a plain text file,
// one key a line, so that the next start finds what the last one saved; or in memory only.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		static readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		static string file;

		/// <summary>Keeps the prefs in that file from now on, reading what it holds; null keeps them in memory, empty.</summary>
		public static void Use(string path)
		{
			file = path;
			ints.Clear();
			floats.Clear();
			if (path == null || !File.Exists(path))
				return;
			foreach (var fields in File.ReadLines(path).Select(line => line.Split('\t')).Where(f => f.Length == 3))
			{
				if (fields[0] == "int")
					ints[fields[1]] = int.Parse(fields[2], CultureInfo.InvariantCulture);
				else
					floats[fields[1]] = float.Parse(fields[2], CultureInfo.InvariantCulture);
			}
		}

		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out var value) ? value : defaultValue;
		public static float GetFloat(string key) => floats.TryGetValue(key, out var value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
			Save();
		}

		public static void SetFloat(string key, float value)
		{
			floats[key] = value;
			Save();
		}

		static void Save()
		{
			if (file == null)
				return;
			File.WriteAllLines(file, ints.Select(p => "int\t" + p.Key + "\t" + p.Value.ToString(CultureInfo.InvariantCulture))
				.Concat(floats.Select(p => "float\t" + p.Key + "\t" + p.Value.ToString("R", CultureInfo.InvariantCulture))));
		}
	}
}
