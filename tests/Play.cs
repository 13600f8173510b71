using System;
using System.IO;

/// <summary>
/// Drives a screen through the host, as the start command does.
/// </summary>
static class Play
{
	/// <summary>
	/// Opens the screen of script afresh, runs the commands and returns what the host printed.
	/// </summary>
	public static string Run (string script, params string[] commands)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			Host host = Host.Open (script);
			foreach (string command in commands) host.Execute (command);
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}
}
