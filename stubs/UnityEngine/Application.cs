// Stand-in for UnityEngine.Application: levels from the scene list in ProjectSettings/, device language and platform, logged URL opening.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXPlayer, WindowsPlayer, LinuxPlayer, Android, IPhonePlayer }

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese,
		Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian,
		Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
		Ukrainian, Vietnamese, Unknown
	}

	public static class Application
	{
		static List<string> scenes;
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get { return Scenes[loadedLevel]; } }
		public static int targetFrameRate { get; set; }

		public static SystemLanguage systemLanguage
		{
			get
			{
				// The language comes from the UI culture here, not from the device setting Unity
				// reads: the culture is walked up to its neutral parent and the first word of its
				// English name is matched, so en-GB gives English.
				CultureInfo c = CultureInfo.CurrentUICulture;
				while (c.Parent != null && c.Parent.Name.Length > 0) c = c.Parent;
				string english = c.EnglishName.Split(' ')[0];
				SystemLanguage language;
				return Enum.TryParse(english, out language) ? language : SystemLanguage.Unknown;
			}
		}

		// The player of this machine's OS, unless the host says which player it is.
		public static RuntimePlatform platform { get; set; } =
			RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? RuntimePlatform.WindowsPlayer
			: RuntimeInformation.IsOSPlatform(OSPlatform.OSX) ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;

		// The build's scene list: the paths in ProjectSettings/EditorBuildSettings.asset, in order.
		static List<string> Scenes
		{
			get
			{
				if (scenes == null)
				{
					scenes = new List<string>();
					foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "EditorBuildSettings.asset")))
						if (line.Trim().StartsWith("path:")) scenes.Add(Path.GetFileNameWithoutExtension(line.Trim().Substring(5).Trim()));
				}
				return scenes;
			}
		}

		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= Scenes.Count) { Debug.Log("Level " + index + " is not in the build"); return; }
			if (PlayerLoop.inFrame) PlayerLoop.pendingLevel = index;
			else PlayerLoop.LoadLevelNow(index);
		}

		public static void LoadLevel(string name) { LoadLevel(Scenes.IndexOf(name)); }

		public static AsyncOperation LoadLevelAsync(int index)
		{
			AsyncOperation op = new AsyncOperation();
			op.level = index;
			PlayerLoop.pendingAsync = op;
			return op;
		}

		public static AsyncOperation LoadLevelAsync(string name) { return LoadLevelAsync(Scenes.IndexOf(name)); }

		/// <summary>
		/// This only logs; Unity opens the URL.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }

		internal static void SetLevel(int index) { loadedLevel = index; }
	}
}
