// Stand-in for the Unity engine's UI components, not the engine: each keeps its state, and a
// Dropdown calls its wired handler when its value changes. Nothing is drawn.
using System;

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}

	public class Button : Behaviour {
		public bool interactable = true;
	}

	public class Dropdown : Behaviour {
		int current;
		public Action<int> onValueChanged;

		public int value {
			get => current;
			set {
				if (current != value) {
					current = value;
					onValueChanged?.Invoke(value);
				}
			}
		}
	}

	public class Scrollbar : Behaviour {
		public float value;
	}

	public class Image : Behaviour {
		public Sprite overrideSprite;
		public Color color = Color.white;
	}
}
