using System;
using System.IO;

// Plays commands through the start, as a player would, and returns what it printed.
static class Start {

	public static string Play (string commands) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetIn (new StringReader (commands));
		Console.SetOut (output);
		try {
			Program.Main ();
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	// What the last line showed.
	public static string Last (string output) {
		return output.Substring (output.LastIndexOf ("> "));
	}
}
