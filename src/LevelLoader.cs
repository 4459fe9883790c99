/*
 * Loads the scene named in levelName when LoadNextLevel is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelLoader : MonoBehaviour {
	public string levelName;

	public void LoadNextLevel ()
	{
		SceneManager.LoadScene (levelName);
	}
}
