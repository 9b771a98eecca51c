// Stand-in for the Unity engine's player loop, not the engine: it holds the scenes by build index,
// loads them, and runs fixed frames of 1/60 s. The example and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Engine {
		class Timer {
			public double due;
			public long after;
			public Action run;
			public MonoBehaviour owner;
			public string method;
		}

		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static readonly List<Timer> timers = new List<Timer>();
		static int pending = -1;
		static long frame;
		// Scaled time: it stands still while Time.timeScale is 0.
		internal static double time;

		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static IReadOnlyDictionary<string, int> Prefs => PlayerPrefs.saved;

		// A scene is an action that creates its GameObjects and wires them as the scene file would.
		public static void Register(int index, Action build) {
			scenes[index] = build;
		}

		internal static void Request(int index) {
			pending = index;
		}

		public static void Frame() {
			if (pending >= 0) {
				Load();
			}
			frame++;
			time += Time.deltaTime;
			var objects = Objects.ToList();
			foreach (var script in Scripts(objects).Where(s => !s.awoken)) {
				script.awoken = true;
				script.Call("Awake");
			}
			foreach (var script in Scripts(objects).Where(s => s.awoken && s.enabled && !s.started)) {
				script.started = true;
				script.Call("Start");
			}
			foreach (var script in Scripts(objects).Where(s => s.started && s.enabled)) {
				script.Call("Update");
			}
			var due = timers.Where(t => t.after < frame && t.due <= time + 1e-6).OrderBy(t => t.due).ToList();
			foreach (var timer in due) {
				if (timers.Remove(timer)) {
					timer.run();
				}
			}
			foreach (var script in Scripts(objects).Where(s => s.started && s.enabled)) {
				script.Call("LateUpdate");
			}
		}

		public static void Run(float seconds) {
			for (int i = (int)Math.Round(seconds * 60); i > 0; i--) {
				Frame();
			}
		}

		public static GameObject Find(string name) {
			return Objects.Where(o => o.name == name).OrderBy(o => !o.activeInHierarchy).FirstOrDefault();
		}

		public static void Collide(GameObject a, GameObject b) {
			foreach (var script in a.GetComponents<MonoBehaviour>()) {
				script.Call("OnCollisionEnter", new Collision(b));
			}
			foreach (var script in b.GetComponents<MonoBehaviour>()) {
				script.Call("OnCollisionEnter", new Collision(a));
			}
		}

		// One frame with mouse button 0 and Fire1 held and the mouse moved by dx, dy.
		public static void Drag(float dx, float dy) {
			Input.mouseX = dx;
			Input.mouseY = dy;
			Hold();
		}

		// One frame with one finger moved by dx, dy; Unity reports it as mouse button 0 held too.
		public static void Touch(float dx, float dy) {
			Input.touches = new[] { new Touch { deltaPosition = new Vector2(dx, dy) } };
			Hold();
		}

		public static void Key(KeyCode key, bool down) {
			if (down) {
				Input.down = key;
			} else {
				Input.up = key;
			}
			Frame();
			Input.down = Input.up = null;
		}

		static void Hold() {
			Input.held = true;
			Frame();
			Input.held = false;
			Input.mouseX = Input.mouseY = 0;
			Input.touches = new Touch[0];
		}

		internal static void After(float seconds, Action run, MonoBehaviour owner = null, string method = null) {
			timers.Add(new Timer { due = time + seconds, after = frame, run = run, owner = owner, method = method });
		}

		internal static void Cancel(MonoBehaviour owner, string method) {
			timers.RemoveAll(t => t.owner == owner && t.method == method);
		}

		// Runs a coroutine to its next yield, then waits a frame, or scaled time for WaitForSeconds.
		internal static void Step(IEnumerator routine) {
			if (routine.MoveNext()) {
				var wait = routine.Current as WaitForSeconds;
				After(wait == null ? 0 : wait.seconds, () => Step(routine));
			}
		}

		static void Load() {
			int index = pending;
			pending = -1;
			Objects.Clear();
			timers.Clear();
			Application.loadedLevel = index;
			Console.WriteLine("Scene " + index + " loaded");
			scenes[index]();
		}

		static List<MonoBehaviour> Scripts(List<GameObject> objects) {
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
		}
	}
}
