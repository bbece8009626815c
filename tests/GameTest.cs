using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh launch and drives the example's host with its own commands.
/// </summary>
public abstract class GameTest {

	protected GameTest() {
		Engine.Reset();
		MotorCamera.Switch = 0;
	}

	// What the commands print.
	protected static string Run(params string[] commands) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try {
			foreach (string command in commands) Host.Command(command);
		} finally {
			Console.SetOut(console);
		}
		return output.ToString();
	}

	// The object of that name, active or not.
	protected static GameObject Named(string name) {
		return Engine.scene.Find(go => go.name == name);
	}
}
