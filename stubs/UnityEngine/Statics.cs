// Stand-in for the Unity engine's static services, not the engine: time, screen, sound volume,
// saved preferences (kept in memory), input (set by the host for one frame), scene loading and the log.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Time {
		public static float timeScale = 1;
		/// <summary>
		/// Unity measures each frame's time, but here every frame lasts exactly 1/60 s times
		/// timeScale.
		/// </summary>
		public static float deltaTime => timeScale / 60f;
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class PlayerPrefs {
		internal static readonly SortedDictionary<string, int> saved = new SortedDictionary<string, int>();

		public static int GetInt(string key) {
			return saved.TryGetValue(key, out var value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			saved[key] = value;
		}

		public static void DeleteAll() {
			saved.Clear();
		}
	}

	public enum KeyCode {
		R,
		LeftShift
	}

	public struct Touch {
		public Vector2 deltaPosition;
	}

	public static class Input {
		internal static float mouseX, mouseY;
		internal static bool held;
		internal static KeyCode? down, up;

		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount => touches.Length;

		public static float GetAxis(string axisName) {
			return axisName == "Mouse X" ? mouseX : axisName == "Mouse Y" ? mouseY : 0;
		}

		public static bool GetButton(string buttonName) {
			return held && buttonName == "Fire1";
		}

		public static bool GetMouseButton(int button) {
			return held && button == 0;
		}

		public static bool GetKeyDown(KeyCode key) {
			return down == key;
		}

		public static bool GetKeyUp(KeyCode key) {
			return up == key;
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(int index) {
			Engine.Request(index);
		}

		public static void LoadLevelAsync(int index) {
			Engine.Request(index);
		}

		public static void OpenURL(string url) {
			Console.WriteLine("Open URL: " + url);
		}

		/// <summary>
		/// Unity closes the player, but this stub only writes a line and carries on.
		/// </summary>
		public static void Quit() {
			Console.WriteLine("Application quit");
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene(int sceneBuildIndex) {
			Engine.Request(sceneBuildIndex);
		}
	}
}
