using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Drives screens through the host, as the start command does.
/// </summary>
static class Play
{
	/// <summary>
	/// Opens the screen of script afresh, runs the commands and returns what the host printed.
	/// </summary>
	public static string Run (string script, params string[] commands)
	{
		return Host.Open (script).Run (commands);
	}

	public static string Run (this Host host, params string[] commands)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			foreach (string command in commands) host.Execute (command);
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	/// <summary>
	/// The first object of that name, active or not.
	/// </summary>
	public static GameObject Find (string name)
	{
		return Array.Find (EngineHost.Objects, go => go.name == name);
	}
}
