// Stand-in for the Unity engine's services: saved player data, resources, input, time, the
// application and the log. Prefabs and art are not shipped, so Resources hands out placeholders.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>Keeps the values in memory; Save writes them to PlayerPrefs.txt, which the next run reads back.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, object>();
					if (File.Exists(FileName))
						foreach (string[] line in File.ReadAllLines(FileName).Select(line => line.Split('\t')))
							values[line[0]] = line[1] == "int" ? int.Parse(line[2]) : line[1] == "float" ? float.Parse(line[2], CultureInfo.InvariantCulture) : line[2];
				}
				return values;
			}
		}

		static T Get<T>(string key, T defaultValue)
		{
			return Values.TryGetValue(key, out object value) && value is T found ? found : defaultValue;
		}

		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue = 0) { return Get(key, defaultValue); }
		public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value; }

		public static void DeleteAll()
		{
			Values.Clear();
		}

		public static void Save()
		{
			File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "\t" + (pair.Value is int ? "int" : pair.Value is float ? "float" : "string") + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture)));
		}
	}

	public static class Resources
	{
		/// <summary>A blank placeholder named after the path's last part: a Texture2D under Textures/, else a GameObject.</summary>
		public static Object Load(string path)
		{
			string name = path.Substring(path.LastIndexOf('/') + 1);
			return path.StartsWith("Textures/") ? new Texture2D { name = name } : new GameObject(name, false);
		}
	}

	public enum KeyCode
	{
		Escape,
		LeftControl
	}

	public static class Input
	{
		/// <summary>The host's part: the keys pressed in this frame, cleared by the host when the frame ends.</summary>
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}
	}

	public static class Time
	{
		public static float deltaTime = 0.02f;
		public static float timeScale = 1;
	}

	public static class Application
	{
		public static string loadedLevelName = string.Empty;

		/// <summary>Clears the scene, as a scene change does; the host then builds the named scene.</summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			foreach (GameObject go in Object.scene.ToArray())
				Object.Destroy(go);
			Debug.Log("Scene loaded: " + name);
		}

		public static void OpenURL(string url)
		{
			Debug.Log("Open URL: " + url);
		}

		public static void Quit()
		{
			Debug.Log("Quit");
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
