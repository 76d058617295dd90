// Stand-in for UnityEngine.Input and Screen: device state that the host sets; key and button downs last one frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None, Space, Alpha1, Alpha2, Alpha3, Alpha4, E, N, Q, W }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
		public Touch(int fingerId, Vector2 position, TouchPhase phase) { this.fingerId = fingerId; this.position = position; this.phase = phase; }
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		static readonly bool[] buttons = new bool[3], buttonsDown = new bool[3];
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static Touch[] touches { get; set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Vector3 acceleration { get; set; }
		public static Vector3 mousePosition { get; set; }

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKey(string name) { return GetKey(Parse(name)); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyDown(string name) { return GetKeyDown(Parse(name)); }
		public static bool GetMouseButton(int button) { return buttons[button]; }
		public static bool GetMouseButtonDown(int button) { return buttonsDown[button]; }

		public static float GetAxis(string name)
		{
			float v;
			// An axis that was never set gives 0 here; Unity throws for an axis not set up in the
			// Input Manager.
			return axes.TryGetValue(name, out v) ? v : 0f;
		}

		// Host side: press or release a key, a mouse button; set an axis.
		public static void SetKey(KeyCode key, bool pressed)
		{
			if (pressed && held.Add(key)) down.Add(key);
			if (!pressed) held.Remove(key);
		}

		public static void SetMouseButton(int button, bool pressed)
		{
			if (pressed && !buttons[button]) buttonsDown[button] = true;
			buttons[button] = pressed;
		}

		public static void SetAxis(string name, float value) { axes[name] = value; }

		static KeyCode Parse(string name)
		{
			KeyCode k;
			// An unknown name gives KeyCode.None here, so GetKey returns false; Unity throws an
			// ArgumentException for it.
			return Enum.TryParse(name, true, out k) ? k : KeyCode.None;
		}

		internal static void EndFrame()
		{
			down.Clear();
			Array.Clear(buttonsDown, 0, buttonsDown.Length);
		}

		internal static void Reset()
		{
			EndFrame();
			held.Clear();
			axes.Clear();
			Array.Clear(buttons, 0, buttons.Length);
			touches = new Touch[0];
			acceleration = Vector3.zero;
			mousePosition = Vector3.zero;
		}
	}

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static bool showCursor { get; set; } = true;
		public static bool lockCursor { get; set; }
	}
}
