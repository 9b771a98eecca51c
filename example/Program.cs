// The start: registers the three scenes, loads the splash and plays a user's actions, one a line
// from standard input (see README.md). A line starting with # is skipped.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Invariant culture makes "wait 0.5" parse and makes floats print with a dot, whatever the
// machine's locale.
CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
// Scenes must be registered before any load. LoadLevel only requests scene 0, and the Frame that
// follows builds it and runs its first Awake, Start and Update.
Scenes.Register();
Application.LoadLevel(0);
Engine.Frame();
string line;
while ((line = Console.ReadLine()) != null) {
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	// Empty entries are dropped, so a blank or all-space line gives no words and is skipped like a
	// comment.
	if (words.Length == 0 || words[0].StartsWith("#")) {
		continue;
	}
	// An action that throws, such as "wait" with no number or an object name Find does not know,
	// prints one "cannot" line, and the loop goes on.
	try {
		Act(words);
	} catch (Exception e) {
		Console.WriteLine("cannot " + line + ": " + e.Message);
	}
}

static void Act(string[] words) {
	switch (words[0]) {
	case "wait":
		// Run rounds seconds times 60 to whole frames: "wait 0.5" runs 30 frames and "wait 0.001"
		// runs none.
		Engine.Run(float.Parse(words[1]));
		break;
	case "click":
		// Takes the first script on the object that has a public method of that name. First throws
		// when no script has it.
		var script = Engine.Find(words[1]).GetComponents<MonoBehaviour>().First(s => s.GetType().GetMethod(words[2]) != null);
		var method = script.GetType().GetMethod(words[2]);
		// Every parameter is converted from the same fourth word, so "click MainMenu Buttons_name
		// play" passes "play". A method without parameters ignores the word.
		method.Invoke(script, method.GetParameters().Select(p => Convert.ChangeType(words[3], p.ParameterType)).ToArray());
		Engine.Frame();
		break;
	case "pick":
		// The Dropdown calls its handler only when the value changes, so picking the current value
		// does nothing.
		Engine.Find(words[1]).GetComponent<Dropdown>().value = int.Parse(words[2]);
		Engine.Frame();
		break;
	case "hit":
		// Needs the game scene, since it collides the car at index MainMenu.currentcar of its
		// players with the named object.
		Engine.Collide(GManager.gm.players[MainMenu.currentcar], Engine.Find(words[1]));
		Engine.Frame();
		break;
	case "drag":
		// drag, touch and key each run their own frame, so no Engine.Frame follows them.
		Engine.Drag(float.Parse(words[1]), float.Parse(words[2]));
		break;
	case "touch":
		Engine.Touch(float.Parse(words[1]), float.Parse(words[2]));
		break;
	case "key":
		Engine.Key(Enum.Parse<KeyCode>(words[1]), words[2] == "down");
		break;
	case "show":
		if (words.Length == 1) {
			Console.WriteLine("scene " + Application.loadedLevel + ", timeScale " + Time.timeScale + ", volume " + AudioListener.volume);
			Console.WriteLine("PlayerPrefs: " + string.Join(", ", Engine.Prefs.Select(p => p.Key + "=" + p.Value)));
			Console.WriteLine("active: " + string.Join(" ", Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.name)));
		} else if (Engine.Find(words[1]) is GameObject obj) {
			var t = obj.transform;
			Console.WriteLine(obj.name + ": active " + obj.activeSelf + ", in hierarchy " + obj.activeInHierarchy
				+ "; position " + t.position + ", rotation " + t.eulerAngles + ", scale " + t.localScale);
			foreach (var component in obj.GetComponents<Component>().Where(c => c != t)) {
				Fields(component.GetType(), component, "  ");
			}
		} else {
			// When no object has that name, a type of that simple name is looked up in the
			// assembly holding GManager, and its static members are printed.
			var type = typeof(GManager).Assembly.GetTypes().FirstOrDefault(ty => ty.Name == words[1]) ?? throw new ArgumentException("no object or type of that name");
			Fields(type, null, "  ");
		}
		break;
	default:
		Console.WriteLine("unknown action: " + words[0]);
		break;
	}
}

// A component's public fields and properties, static ones included; for a type alone its static
// ones, with an object held there shown one level deep.
static void Fields(Type type, object target, string indent) {
	// Instance members are read only when there is an object to read them from.
	var flags = BindingFlags.Public | BindingFlags.Static | (target == null ? 0 : BindingFlags.Instance);
	var members = type.GetFields(flags).Select(f => (f.Name, Value: f.GetValue(target)))
		.Concat(type.GetProperties(flags).Where(p => p.DeclaringType != typeof(Component)).Select(p => (p.Name, Value: p.GetValue(target))));
	foreach (var (name, value) in members) {
		Console.WriteLine(indent + type.Name + "." + name + " = " + Text(value));
		// Recurses only from a type's statics, and only into values whose type is in that type's
		// assembly, so strings and numbers stay on one line.
		if (target == null && value != null && !(value is Component) && value.GetType().Assembly == type.Assembly) {
			Fields(value.GetType(), value, indent + "  ");
		}
	}
}

static string Text(object value) {
	// Cases are tried in order, so a string is quoted before the IEnumerable case could print "ab"
	// as [a, b]. An inactive object prints as "quitpanel (inactive)".
	return value switch {
		null => "null",
		GameObject obj => obj.name + (obj.activeSelf ? "" : " (inactive)"),
		Component component => component.gameObject.name,
		string text => "\"" + text + "\"",
		IEnumerable items => "[" + string.Join(", ", items.Cast<object>().Select(Text)) + "]",
		_ => value.ToString()
	};
}
