using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Plays commands through the start, as a player would.
static class Start {

	// Returns what the start printed.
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

	// Returns what the last line showed.
	public static string Last (string commands) {
		return Tail (Play (commands));
	}

	public static string Tail (string output) {
		return output.Substring (output.LastIndexOf ("> "));
	}

	public static T Find<T> () where T : UnityEngine.Object {
		return (T)UnityEngine.Object.FindObjectOfType (typeof (T));
	}
}
