// Builders shared by the tests: an empty scene, objects with components, frames, clicks, contacts and the console log.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Json;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Host
{
	static StringWriter log;
	static readonly RuntimePlatform player = Application.platform;

	// An empty scene at level 0, no saved prefs, English device, the console captured.
	public static void Reset(string culture = "en-US")
	{
		PlayerLoop.Reset();
		PlayerPrefs.DeleteAll();
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		Screen.width = 1280;
		Screen.height = 720;
		Application.platform = player;
		AudioListener.pause = false;
		UICamera.hoveredObject = null;
		log = new StringWriter();
		Console.SetOut(log);
	}

	public static string Log { get { return log.ToString(); } }

	public static T Add<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	// A script as a scene holds it: every empty widget, button and object field gets an object named after the field.
	public static T Wire<T>(string name = null) where T : Component
	{
		T script = new GameObject(name ?? typeof(T).Name).AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.GetValue(script) != null) continue;
			if (f.FieldType == typeof(GameObject)) f.SetValue(script, new GameObject(f.Name));
			else if (typeof(MonoBehaviour).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract) f.SetValue(script, new GameObject(f.Name).AddComponent(f.FieldType));
		}
		return script;
	}

	// A text from a language file, as the screens read it.
	public static string Text(string language, string section, string key)
	{
		using (JsonDocument d = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", language + ".json"))))
			return d.RootElement.GetProperty(section).GetProperty(key).GetString();
	}

	public static UILabel Label(string name = "label") { return Add<UILabel>(name); }
	public static UISprite Sprite(string name = "sprite") { return Add<UISprite>(name); }

	// The other party of a contact, or any object found by its tag.
	public static GameObject Other(string name, string tag = "Untagged")
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		return go;
	}

	public static Camera MainCamera()
	{
		GameObject go = new GameObject("Main Camera");
		go.tag = "MainCamera";
		go.AddComponent<AudioSource>();
		return go.AddComponent<Camera>();
	}

	public static void Frames(int count, float dt = 0.02f)
	{
		for (int i = 0; i < count; i++) PlayerLoop.Frame(dt);
	}

	public static void Seconds(float seconds, float dt = 0.02f)
	{
		Frames(Mathf.FloorToInt(seconds / dt + 0.5f), dt);
	}

	// NGUI's click: the hovered object gets OnClick.
	public static void Click(GameObject button)
	{
		UICamera.hoveredObject = button;
		button.SendMessage("OnClick");
	}

	public static void Enter(Component target, GameObject other, string message = "OnTriggerEnter")
	{
		Collider c = other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
		target.gameObject.SendMessage(message, c);
	}
}
