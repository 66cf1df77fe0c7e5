/*
 * Minimal scene switcher: Level_1 loads Main directly and BackBT returns to Splash.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSceneHandle : MonoBehaviour {

	public void Level_1()
	{
		Application.LoadLevel("Main");
	}
	public void BackBT()
	{
		Application.LoadLevel("Splash");
	}
}
