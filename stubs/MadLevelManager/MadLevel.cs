// Stand-in for the level-manager asset: the levels are the scene names of its configuration, in
// order, and completed marks are kept in PlayerPrefs.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace MadLevelManager {

	public static class MadLevel {

		public enum Type { Level }

		// Set by the host as it builds the scenes.
		public static string[] configuration = new string[0];

		public static string currentLevelName {
			get { return SceneManager.GetActiveScene ().name; }
		}
		public static bool HasNext (Type type) {
			int index = Array.IndexOf (configuration, currentLevelName);
			return index >= 0 && index + 1 < configuration.Length;
		}
		public static void LoadNext (Type type) {
			LoadLevelByName (configuration[Array.IndexOf (configuration, currentLevelName) + 1]);
		}
		public static void LoadLevelByName (string levelName) {
			SceneManager.LoadScene (levelName);
		}
	}

	public static class MadLevelProfile {

		public static void SetCompleted (string levelName, bool completed) {
			PlayerPrefs.SetInt (levelName + " completed", completed ? 1 : 0);
		}
	}
}
