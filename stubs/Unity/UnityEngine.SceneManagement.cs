// A plain stand-in for Unity's UnityEngine.SceneManagement namespace, not the engine: the scenes themselves
// are not part of this project, so loading one prints its name.
using System;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager {
		public static void LoadScene (string sceneName)
		{
			Console.WriteLine ("Loading scene " + sceneName);
		}
	}
}
