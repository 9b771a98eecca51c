// Stand-in for the Unity engine's parts, not the engine: each only keeps its state. There is no
// physics, rendering, animation or audio; a sound played writes one line.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {
	public class Rigidbody : Component {
		public bool isKinematic, freezeRotation;
	}

	public class MeshRenderer : Component {
		/// <summary>
		/// Unity's materials and material getters return instanced copies, so writing into the
		/// returned array changes nothing. Here callers get the renderer's own array and shared
		/// Materials.
		/// </summary>
		public Material[] materials = new Material[0];

		public Material material {
			get => materials[0];
			set => materials[0] = value;
		}
	}

	public class Material {
		public string name;
		public Color color = Color.white;

		public Material(string name) {
			this.name = name;
		}

		public override string ToString() {
			return name + " " + color;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red => new Color(1, 0, 0, 1);
		public static Color white => new Color(1, 1, 1, 1);
		public static Color black => new Color(0, 0, 0, 1);
		public static Color blue => new Color(0, 0, 1, 1);

		public override string ToString() {
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0}, {1}, {2}, {3})", r, g, b, a);
		}
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) {
			bools[name] = value;
		}

		public bool GetBool(string name) {
			return bools.TryGetValue(name, out var value) && value;
		}
	}

	public class AudioSource : Behaviour {
		public void Play() {
			Console.WriteLine("Sound: " + gameObject.name);
		}
	}

	public class Texture {
	}

	public class Sprite {
	}

	public class Collision {
		internal Collision(GameObject other) {
			gameObject = other;
		}

		public GameObject gameObject { get; }
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu(string menuName) {
		}
	}
}
