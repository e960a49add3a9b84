// Replacement for PreviewLabs' PlayerPrefs script (outside code, not on this machine): int values
// by key, kept in memory; Flush writes them to playerprefs.txt in Folder, from which they are read
// back on the next run. Folder is the setting: it starts as the environment variable
// PLAYERPREFS_DIR, else the current folder, and setting it reads the values from that folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;
		static string folder;

		static PlayerPrefs() => Folder = Environment.GetEnvironmentVariable("PLAYERPREFS_DIR") ?? ".";

		static string FilePath => Path.Combine(folder, "playerprefs.txt");

		public static string Folder
		{
			get => folder;
			set
			{
				folder = value;
				values = File.Exists(FilePath)
					? File.ReadAllLines(FilePath).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
					: new Dictionary<string, int>();
			}
		}

		public static int GetInt(string key) => values.GetValueOrDefault(key);

		public static void SetInt(string key, int value) => values[key] = value;

		public static void Flush()
		{
			Directory.CreateDirectory(folder);
			File.WriteAllLines(FilePath, values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}
}
