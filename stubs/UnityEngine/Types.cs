// Stand-in for the rest of the engine's types that the scripts use: vectors, sound, rendering,
// particles, the device (screen, memory), Unity's own PlayerPrefs (kept in memory for the run),
// random numbers and URL escaping.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class SerializeField : Attribute { }

	public class AudioClip : Object { }

	/// <summary>Prints the clip it plays; isPlaying holds from Play to Stop.</summary>
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Host.Print("sound: " + clip?.name + (loop ? ", looping" : ""));
		}

		public void Stop() => isPlaying = false;
	}

	public class Material
	{
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string name, Vector2 offset) => offsets[name] = offset;

		public Vector2 GetTextureOffset(string name) => offsets.GetValueOrDefault(name);
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	public static class Screen
	{
		public static int width = 1080, height = 1920;
		public static float dpi = 480;
	}

	public static class SystemInfo
	{
		public static int systemMemorySize => (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20);
		public static int graphicsMemorySize => 0;
	}

	public static class Profiler
	{
		public static long usedHeapSize => GC.GetTotalMemory(false);
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) => values.GetValueOrDefault(key, defaultValue);

		public static void SetInt(string key, int value) => values[key] = value;
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		/// <summary>A whole number from min towards max, max excluded.</summary>
		public static int Range(int min, int max) => min + Math.Sign(max - min) * random.Next(Math.Abs(max - min));
	}

	public class WWW
	{
		public static string EscapeURL(string s) => System.Net.WebUtility.UrlEncode(s);
	}
}
