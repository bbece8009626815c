using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The example's commands: scene, frames, key, click, set and show, as Unity and a player would do.
/// </summary>
public static class Host {

	static Host() {
		Engine.buildScene = Scenes.Build;
	}

	public static void Command(string line) {
		// Runs of spaces count as one separator, and a blank line gives no words, so it does
		// nothing.
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		switch (words[0]) {
		case "scene":
			Application.LoadLevel(words[1]);
			break;
		case "frames":
			// The frame length defaults to 0.1 seconds, so "frames 40" runs forty 0.1 s frames and
			// "frames 1 59" runs one 59 s frame.
			float seconds = words.Length > 2 ? float.Parse(words[2], CultureInfo.InvariantCulture) : 0.1f;
			// Stops early once a frame sets Engine.quit, for example through Application.Quit.
			for (int i = 0; i < int.Parse(words[1]) && !Engine.quit; i++) Engine.Frame(seconds);
			break;
		case "key":
			// The name must match a KeyCode member exactly, and Frame clears keys at its end, so
			// the press lasts for the next frame only.
			Engine.keys.Add(Enum.Parse<KeyCode>(words[1]));
			break;
		case "click":
			// Every word after the method name becomes one argument.
			Click(words[1], words[2..]);
			break;
		case "set":
			// "set Type.field" with no value writes an empty string, which only a string field
			// accepts.
			Set(words[1], words.Length > 2 ? words[2] : string.Empty);
			break;
		case "show":
			Show();
			break;
		default:
			Console.WriteLine("unknown command: " + words[0]);
			break;
		}
	}

	// Calls the public method on the first live behaviour that has it, as a button would.
	static void Click(string method, string[] args) {
		// Iterates over a copy, because the invoked method may load a level or create objects and
		// so change the scene list.
		foreach (GameObject go in Engine.scene.ToArray()) {
			foreach (MonoBehaviour b in Behaviours<MonoBehaviour>(go)) {
				MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public);
				ParameterInfo[] parameters = m?.GetParameters();
				// Methods are matched on name and argument count only, and the first behaviour in
				// scene order that has a match wins.
				if (m == null || parameters.Length != args.Length) continue;
				object[] values = new object[args.Length];
				for (int i = 0; i < args.Length; i++) values[i] = Parse(args[i], parameters[i].ParameterType);
				object result = m.Invoke(b, values);
				// Void methods give null, so only methods that return a value print.
				if (result != null) Console.WriteLine(method + ": " + result);
				return;
			}
		}
		Console.WriteLine("no behaviour has " + method);
	}

	static void Set(string typeAndField, string value) {
		string[] parts = typeAndField.Split('.');
		foreach (GameObject go in Engine.scene.ToArray()) {
			foreach (Component c in Behaviours<Component>(go)) {
				// Matches the component's short type name, so "set MotorControl.speed 200" finds
				// the MotorControl and its public field speed.
				FieldInfo field = c.GetType().Name == parts[0] ? c.GetType().GetField(parts[1]) : null;
				if (field == null) continue;
				field.SetValue(c, Parse(value, field.FieldType));
				return;
			}
		}
		Console.WriteLine("no component has " + typeAndField);
	}

	static object Parse(string value, Type type) {
		// Enums are parsed by member name and everything else through Convert, so "200" becomes
		// 200f for a float field.
		return type.IsEnum ? Enum.Parse(type, value) : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
	}

	// Each object with its state, position and rotation, then its behaviours' simple public fields.
	static void Show() {
		foreach (GameObject go in Engine.scene) {
			Console.WriteLine(go.name + (go.activeSelf ? " active " : " inactive ") + go.transform.position + " " + go.transform.eulerAngles);
			foreach (Behaviour b in Behaviours<Behaviour>(go)) {
				foreach (FieldInfo field in b.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
					object value = field.GetValue(b);
					// A null string field is skipped, because "value is string" is false for null.
					if (field.FieldType.IsPrimitive || field.FieldType.IsEnum || value is string) {
						Console.WriteLine("  " + b.GetType().Name + "." + field.Name + " = " + Convert.ToString(value, CultureInfo.InvariantCulture));
					}
				}
			}
		}
	}

	static T[] Behaviours<T>(GameObject go) where T : Component {
		// Inactive objects give no components, so commands cannot reach behaviours on hidden
		// panels.
		return go.activeSelf ? go.GetComponents<T>() : new T[0];
	}
}
