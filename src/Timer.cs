using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
	/// <summary>
	/// Static, so it keeps its value across scene reloads unless another script resets it.
	/// </summary>
	public static float timer = 300.0f; //Time you have to wait. This field is public so you can modify it from other scripts.
	private string minsDisplay; //String used to show minutes on the timer
	private string secsDisplay; //String used to show seconds on the timer
	public Text temp;
	public Canvas gameoverCanvas;
	private bool lost; //Set once GameLost has been started, so it starts only once.

	// Use this for initialization
	void Start () 
	{
		gameoverCanvas.enabled = false; 

	}

	// Update is called once per frame
	void Update() 
	{
		// Counts down every frame, even after reaching zero.
		timer -= Time.deltaTime; //Countdown. 
		//The next if-else statement will show a 0 to the left of the seconds when they are under 10.
		if (timer > 0)
		{
			minsDisplay = ((int)(timer / 60)).ToString ();
			secsDisplay = ((int)timer).ToString();
			// Seconds left in the minute; under 10 get a leading zero, e.g. 125.4 s shows "2 :
			// 05".
			if (timer - (int.Parse (minsDisplay) * 60) > 10)
			{
				secsDisplay = ((int)(timer - (int.Parse (minsDisplay) * 60))).ToString();
			} 
			else
			{
				secsDisplay = "0" + ((int)(timer - (int.Parse (minsDisplay) * 60))).ToString();
			}
		}
		//Shows the time in the temp text.
		temp.text = minsDisplay + " : " + secsDisplay ;


		// Starts GameLost once when time is up.
		if (timer <= 0 && !lost)
		{
			lost = true;
			StartCoroutine ("GameLost");
		}
	}

	IEnumerator GameLost()
	{
		GameObject stopbullet = GameObject.Find ("JEEP/Main Camera");
		GunRotate GR = stopbullet.GetComponent<GunRotate>();
		GR.FireBuletStop ();
		yield return new WaitForSeconds (1.3f);
		// Freezes scaled time; the game-over buttons are still handled.
		Time.timeScale = 0;
		gameoverCanvas.enabled = true;
	}

	public void MoreGamesBT()
	{
		GameObject SoundObj = GameObject.Find ("ForSound");
		BGSound bgsound = SoundObj.GetComponent<BGSound> ();
		bgsound.MoreGamesBT ();
	}

	public void RateUsBT()
	{
		GameObject SoundObj = GameObject.Find ("ForSound");
		BGSound bgsound = SoundObj.GetComponent<BGSound> ();
		bgsound.RateUsBT ();
	}

}
