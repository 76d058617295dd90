// Stand-in for UnityEngine's PlayerPrefs (in memory), Random (with Unity 4's seed), Resources (TextAssets from Resources/*.json), Debug and the device and quality settings.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
		public static void Save() { Debug.Log("PlayerPrefs.Save"); }
	}

	public static class Random
	{
		static int currentSeed = Environment.TickCount;
		static System.Random generator = new System.Random(currentSeed);

		public static int seed { get { return currentSeed; } set { currentSeed = value; generator = new System.Random(value); } }

		// Integers: max excluded (min when max is not above it); floats: both ends included.
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
		public static float Range(float min, float max) { return min + (max - min) * (float)generator.Next(0, 1 << 24) / ((1 << 24) - 1); }
	}

	public class TextAsset : Object
	{
		public string text { get; private set; }
		internal TextAsset(string name, string text) { this.name = name; this.text = text; }
	}

	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
			if (systemTypeInstance != typeof(TextAsset) || !File.Exists(file)) return null;
			return new TextAsset(path, File.ReadAllText(file));
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class SystemInfo
	{
		public static int systemMemorySize { get; set; } = (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));
		public static int processorCount { get; set; } = Environment.ProcessorCount;
		public static int graphicsMemorySize { get; set; }
	}

	public static class QualitySettings
	{
		public static void SetQualityLevel(int index) { Debug.Log("QualitySettings.SetQualityLevel " + index); }
	}

	public static class RenderSettings
	{
		public static float flareFadeSpeed { get; set; } = 3f;
	}

	public static class AudioListener
	{
		public static bool pause { get; set; }
	}

	public static class Physics
	{
		public static void IgnoreCollision(Collider collider1, Collider collider2) { Debug.Log("Physics.IgnoreCollision " + collider1.name + " " + collider2.name); }
	}

	public class HideInInspector : Attribute { }
	public class ExecuteInEditMode : Attribute { }
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}
}
