// Stand-in for the Unity engine's objects, not the engine: GameObjects with their components and
// transforms, kept in the loaded scene. No rendering and no physics.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class GameObject {
		public string name;
		public string tag = "Untagged";
		bool active = true;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public Transform transform { get; }
		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) {
			active = value;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component {
			return components.OfType<T>().ToArray();
		}

		/// <summary>
		/// Unity runs Awake and OnEnable at once when a component is added to an active object.
		/// This stub only attaches it, and Engine runs Awake on the next Frame.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		public static implicit operator bool(Component component) {
			return !(component is null);
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public void Invoke(string methodName, float time) {
			Engine.After(time, () => Call(methodName), this, methodName);
		}

		public void CancelInvoke(string methodName) {
			Engine.Cancel(this, methodName);
		}

		/// <summary>
		/// Unity stops a script's coroutines when its object is deactivated or destroyed. Here the
		/// routine belongs to no object and runs on until a scene load clears the timers.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) {
			Engine.Step(routine);
		}

		public void StartCoroutine(string methodName) {
			Engine.Step((IEnumerator)Call(methodName));
		}

		public static void print(object message) {
			Debug.Log(message);
		}

		// Calls a method of the script by name, private ones too, as the engine's messages do.
		internal object Call(string method, params object[] args) {
			var found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return found?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, found.GetParameters().Length == 0 ? null : args, null);
		}
	}

	// World values only: a child does not follow its parent.
	public class Transform : Component {
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 eulerAngles => rotation.eulerAngles;

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Transform GetChild(int index) {
			return children[index];
		}

		public void Rotate(Vector3 eulers) {
			rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		}

		public void LookAt(Vector3 worldPosition) {
			rotation = Quaternion.LookRotation(worldPosition - position);
		}
	}
}
