/*
 * Runs one level of a drive-and-shoot round. The object this sits on moves forward each physics
 * step, three track pieces are moved ahead of it in turn, and the stored level number picks the
 * zombie prefabs, the kill goal and the starting Timer.timer value. Each fixed step sums four
 * public kill counters; at the goal it saves stars and unlock progress and starts the win
 * sequence, while health at zero starts the loss sequence. Both sequences stop the gun, wait two
 * seconds, show an ad, freeze Time.timeScale and show a canvas. A fire-power bar refills each
 * second and is spent in quarters.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AutoCar : MonoBehaviour {

	/// <summary>
	/// The three track pieces are moved forward in the order 1, 2, 3, 1 by TrackChange, so together
	/// they always form the stretch of road ahead of the car.
	/// </summary>
	public GameObject Track_1;
	public GameObject Track_2;
	public GameObject Track_3;
	/// <summary>
	/// Its size is set from MYBLOOD / 100 at the end of every fixed step, so 100 health fills the
	/// bar and 50 shows half.
	/// </summary>
	public Scrollbar Healthbar;
	/// <summary>
	/// Its collider is the hit area of the fire power; it is off except during the two seconds of
	/// FireAnimKill.
	/// </summary>
	public GameObject FirePowerObj;
	/// <summary>
	/// Only indexes 0 to 2 are used, by Start and FireAnimKill, so at least three particle systems
	/// must be assigned.
	/// </summary>
	public ParticleSystem[] p1;
	public Scrollbar FirePowerBar;
	/// <summary>
	/// Per-prefab spawn counts, set by LevelSetting for the current level and read by the matching
	/// Spawn method; a count a level does not set stays 0.
	/// </summary>
	private int zombiespawnnumber;
	private int zombiespawnmalenumber;
	private int zombiespawngirlnumber;
	private int zombiespawngirlnumber1;
	private int zombieHulk;
	private int fatzombie;
	/// <summary>
	/// Kill goal for the level, set only by LevelSetting. It stays 0 when the stored level matches
	/// no branch there, and then FixedUpdate meets the goal on its first step.
	/// </summary>
	private int OBJECTIVE_KILL;


	/// <summary>
	/// Recomputed each fixed step as the sum of the four counters below, and clamped to
	/// OBJECTIVE_KILL once the goal is met. Nothing in this class increments the counters.
	/// </summary>
	public int KillCount;
	public int maleZombie;
	public int girlZombie;
	public int hulk;
	public int FatZombie;
	public Text killtext;

	/// <summary>
	/// Slots whose textures are replaced by the star texture, one per star earned; a score of 3
	/// touches indexes 0 to 2, so at least three slots are needed.
	/// </summary>
	public RawImage[] starT;
	public Texture star;


	/// <summary>
	/// Which track piece moves next, cycling 1, 2, 3; it must start at 1 to match the order the
	/// pieces are laid out in.
	/// </summary>
	public int CURENT_TRACK =1;
	/// <summary>
	/// Z position the car must pass before the next track piece is moved; each move raises it by
	/// one piece length, 66.28.
	/// </summary>
	public float Track_POS=66.28f;
	public float MYBLOOD=100;
	/// <summary>
	/// Starts at 0.1 and grows by 0.01 a second in FireCountDown; FirePowerClick needs 0.25, so the
	/// first use comes about 15 seconds in.
	/// </summary>
	private float FIRE_POWER=0.1f;
	/// <summary>
	/// Latches so GameWin and GameLost are each started at most once, since the conditions that
	/// trigger them stay true on every later fixed step.
	/// </summary>
	private bool won, lost;

	public Canvas gameoverCanvas;
	public Canvas levelcompletecanvas;
	public Canvas PauseCanvas;
	// Use this for initialization
	void Start () {
		// Runs first so the kill goal, Timer.timer and the spawned zombies exist before any Update
		// or FixedUpdate reads them.
		LevelSetting ();
		gameoverCanvas.enabled = false;
		levelcompletecanvas.enabled = false;
		PauseCanvas.enabled = false;
		// The fire-power hit area and its three particle renderers start hidden and are only shown
		// by FireAnimKill.
		FirePowerObj.GetComponent<Collider> ().enabled = false;
		p1 [0].GetComponent<Renderer> ().enabled = false;
		p1 [1].GetComponent<Renderer> ().enabled = false;
		p1 [2].GetComponent<Renderer> ().enabled = false;
		// Started by name, so the refill loop runs for the life of this object; WaitForSeconds
		// uses scaled time, so the bar stops filling while Time.timeScale is 0.
		StartCoroutine ("FireCountDown");
		// GameObject.Find returns null when no object with that name is active, and GetComponent
		// on it would then throw; the same holds for the "Ads" lookup below and in the other
		// handlers.
		GameObject SoundObj = GameObject.Find("ForSound");
		BGSound bgsound = SoundObj.GetComponent<BGSound>();
		bgsound.PlayareaPlay ();
		bgsound.StartBKStop ();
		GameObject AdsObj = GameObject.Find("Ads");
		GoogleMobileAdsDemoScript Ad = AdsObj.GetComponent<GoogleMobileAdsDemoScript>();
		Ad.ShowBannerAds ();
	}
	
	// Update is called once per frame
	void Update () {
		// Shows the kill goal, not the running KillCount.
		killtext.text = "" + OBJECTIVE_KILL;
	}

	void FixedUpdate (){
		// The sum is rebuilt from the counters each step, so clamping KillCount below does not
		// stop it rising again on the next step.
		KillCount = maleZombie + girlZombie + hulk  + FatZombie;
		if (KillCount >= OBJECTIVE_KILL) {
			KillCount = OBJECTIVE_KILL;
			// This branch stays true on every later fixed step, so the star save and the unlock
			// check repeat until the pause from GameWin sets Time.timeScale to 0. GameWin starts
			// only on the first.
			if (!won) {
				won = true;
				StartCoroutine ("GameWin");
			}
			// PlayerPrefs.GetInt returns 0 when the key is missing. Each level from 1 to 29 has
			// its own branch; they differ only in the two Timer.timer thresholds, and level 30 has
			// none, so reaching its goal saves no stars.
			int level = PlayerPrefs.GetInt ("Level");
			string level1 = ""+level;
			// Levels 1 to 5 give 3 stars at Timer.timer >= 10, 2 stars at >= 5 and 1 otherwise;
			// for example a value of 7 writes 2 and lights starT[0] and starT[1].
			if (level == 1) {
				// Called on every step the goal is met, but it stops raising the unlock value once
				// that reaches the next level, so repeats leave it unchanged.
				levelUpValueSet ();
				if (Timer.timer >= 10) {
					// SetInt replaces whatever score was stored for this level, so a replay writes
					// the score from this run even if it is lower.
					PlayerPrefs.SetInt ("StarScore"+ level1, 3);
					// The score is read back rather than reused, and that value sets how many star
					// slots receive the star texture.
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 5) {
					PlayerPrefs.SetInt ("StarScore"+ level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore"+ level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			} else if (level == 2) {
				levelUpValueSet ();
				if (Timer.timer >= 10) {
					PlayerPrefs.SetInt ("StarScore"+ level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 5) {
					PlayerPrefs.SetInt ("StarScore"+ level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore"+ level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			} 
			if (level == 3) {
				levelUpValueSet ();
				if (Timer.timer >= 10) {
					PlayerPrefs.SetInt ("StarScore"+ level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 5) {
					PlayerPrefs.SetInt ("StarScore"+ level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore"+ level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			} 
			if (level == 4) {
				levelUpValueSet ();
				if (Timer.timer >= 10) {
					PlayerPrefs.SetInt ("StarScore"+ level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 5) {
					PlayerPrefs.SetInt ("StarScore"+ level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore"+ level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			}
			if (level == 5) {
				levelUpValueSet ();
				if (Timer.timer >= 10) {
					PlayerPrefs.SetInt ("StarScore"+ level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 5) {
					PlayerPrefs.SetInt ("StarScore"+ level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore"+ level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			}
			// Levels 6 to 11 use thresholds 20 and 15: for example Timer.timer of 18 gives 2 stars
			// and 12 gives 1.
			if (level == 6) {
				levelUpValueSet ();
				if (Timer.timer >= 20) {
					PlayerPrefs.SetInt ("StarScore"+ level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 15) {
					PlayerPrefs.SetInt ("StarScore"+ level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore"+ level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			}
			if (level == 7) {
				levelUpValueSet ();
				if (Timer.timer >= 20) {
					PlayerPrefs.SetInt ("StarScore"+ level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 15) {
					PlayerPrefs.SetInt ("StarScore"+ level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore"+ level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			} 
			if (level == 8) {
				levelUpValueSet ();
				if (Timer.timer >= 20) {
					PlayerPrefs.SetInt ("StarScore"+ level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 15) {
					PlayerPrefs.SetInt ("StarScore"+ level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore"+ level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			} 
			if (level == 9) {
				levelUpValueSet ();
				if (Timer.timer >= 20) {
					PlayerPrefs.SetInt ("StarScore"+ level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 15) {
					PlayerPrefs.SetInt ("StarScore"+ level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore"+ level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			}
			if (level == 10) {
				levelUpValueSet ();
				if (Timer.timer >= 20) {
					PlayerPrefs.SetInt ("StarScore"+ level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 15) {
					PlayerPrefs.SetInt ("StarScore"+ level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore"+ level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore"+ level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			}
			if (level == 11) {
				levelUpValueSet ();
				if (Timer.timer >= 20) {
					PlayerPrefs.SetInt ("StarScore" + level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 15) {
					PlayerPrefs.SetInt ("StarScore" + level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore" + level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			}
			// Levels 12 and 13 use thresholds 25 and 20.
			if (level == 12) {
				levelUpValueSet ();
				if (Timer.timer >= 25) {
					PlayerPrefs.SetInt ("StarScore" + level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 20) {
					PlayerPrefs.SetInt ("StarScore" + level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore" + level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			} 
			if (level == 13) {
				levelUpValueSet ();
				if (Timer.timer >= 25) {
					PlayerPrefs.SetInt ("StarScore" + level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 20) {
					PlayerPrefs.SetInt ("StarScore" + level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore" + level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			} 
			// Levels 14 to 16 go back to thresholds 20 and 15.
			if (level == 14) {
				levelUpValueSet ();
				if (Timer.timer >= 20) {
					PlayerPrefs.SetInt ("StarScore" + level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 15) {
					PlayerPrefs.SetInt ("StarScore" + level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore" + level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			} 
			if (level == 15) {
				levelUpValueSet ();
				if (Timer.timer >= 20) {
					PlayerPrefs.SetInt ("StarScore" + level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 15) {
					PlayerPrefs.SetInt ("StarScore" + level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore" + level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			} 
			if (level == 16) {
				levelUpValueSet ();
				if (Timer.timer >= 20) {
					PlayerPrefs.SetInt ("StarScore" + level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 15) {
					PlayerPrefs.SetInt ("StarScore" + level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore" + level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			}
			// Levels 17 to 19 use thresholds 30 and 20, so 25 gives 2 stars.
			if (level == 17) {
				levelUpValueSet ();
				if (Timer.timer >= 30) {
					PlayerPrefs.SetInt ("StarScore" + level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 20) {
					PlayerPrefs.SetInt ("StarScore" + level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore" + level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			}
			if (level == 18) {
				levelUpValueSet ();
				if (Timer.timer >= 30) {
					PlayerPrefs.SetInt ("StarScore" + level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 20) {
					PlayerPrefs.SetInt ("StarScore" + level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore" + level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			}
			if (level == 19) {
				levelUpValueSet ();
				if (Timer.timer >= 30) {
					PlayerPrefs.SetInt ("StarScore" + level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 20) {
					PlayerPrefs.SetInt ("StarScore" + level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore" + level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			} 
			// Levels 20 to 25 use thresholds 35 and 25.
			if (level == 20) {
				levelUpValueSet ();
				if (Timer.timer >= 35) {
					PlayerPrefs.SetInt ("StarScore" + level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 25) {
					PlayerPrefs.SetInt ("StarScore" + level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore" + level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			}
			if (level == 21) {
				levelUpValueSet ();
				if (Timer.timer >= 35) {
					PlayerPrefs.SetInt ("StarScore" + level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 25) {
					PlayerPrefs.SetInt ("StarScore" + level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore" + level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			}
			if (level == 22) {
				levelUpValueSet ();
				if (Timer.timer >= 35) {
					PlayerPrefs.SetInt ("StarScore" + level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 25) {
					PlayerPrefs.SetInt ("StarScore" + level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore" + level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			}
			if (level == 23) {
				levelUpValueSet ();
				if (Timer.timer >= 35) {
					PlayerPrefs.SetInt ("StarScore" + level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 25) {
					PlayerPrefs.SetInt ("StarScore" + level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore" + level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			}
			if (level == 24) {
				levelUpValueSet ();
				if (Timer.timer >= 35) {
					PlayerPrefs.SetInt ("StarScore" + level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 25) {
					PlayerPrefs.SetInt ("StarScore" + level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore" + level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			}
			if (level == 25) {
				levelUpValueSet ();
				if (Timer.timer >= 35) {
					PlayerPrefs.SetInt ("StarScore" + level1, 3);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else if (Timer.timer >= 25) {
					PlayerPrefs.SetInt ("StarScore" + level1, 2);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				} else {
					PlayerPrefs.SetInt ("StarScore" + level1, 1);
					int star = PlayerPrefs.GetInt ("StarScore" + level1);
					for (int i = 0; i < star; i++) {
						starT [i].texture = this.star;
					}
				}
			}
			// Levels 26 to 29 use thresholds 40 and 30, so a value of 30 gives 2 stars and 29
			// gives 1.
			if(level == 26)
			{
				levelUpValueSet ();
				if(Timer.timer >= 40)
				{
					PlayerPrefs.SetInt("StarScore" + level1, 3);
					int star = PlayerPrefs.GetInt("StarScore" + level1);
					for(int i = 0;i<star;i++)
					{
						starT[i].texture =this.star ;
					}
				}
				else if(Timer.timer >=30)
				{
					PlayerPrefs.SetInt("StarScore" + level1, 2);
					int star = PlayerPrefs.GetInt("StarScore" + level1);
					for(int i = 0;i<star;i++)
					{
						starT[i].texture =this.star ;
					}
				}
				else
				{
					PlayerPrefs.SetInt("StarScore" + level1, 1);
					int star = PlayerPrefs.GetInt("StarScore" + level1);
					for(int i = 0;i<star;i++)
					{
						starT[i].texture =this.star ;
					}
				}
			}
			if(level == 27)
			{
				levelUpValueSet ();
				if(Timer.timer >= 40)
				{
					PlayerPrefs.SetInt("StarScore" + level1, 3);
					int star = PlayerPrefs.GetInt("StarScore" + level1);
					for(int i = 0;i<star;i++)
					{
						starT[i].texture =this.star ;
					}
				}
				else if(Timer.timer >=30)
				{
					PlayerPrefs.SetInt("StarScore" + level1, 2);
					int star = PlayerPrefs.GetInt("StarScore" + level1);
					for(int i = 0;i<star;i++)
					{
						starT[i].texture =this.star ;
					}
				}
				else
				{
					PlayerPrefs.SetInt("StarScore" + level1, 1);
					int star = PlayerPrefs.GetInt("StarScore" + level1);
					for(int i = 0;i<star;i++)
					{
						starT[i].texture =this.star ;
					}
				}
			}
			if(level == 28)
			{
				levelUpValueSet ();
				if(Timer.timer >= 40)
				{
					PlayerPrefs.SetInt("StarScore" + level1, 3);
					int star = PlayerPrefs.GetInt("StarScore" + level1);
					for(int i = 0;i<star;i++)
					{
						starT[i].texture =this.star ;
					}
				}
				else if(Timer.timer >=30)
				{
					PlayerPrefs.SetInt("StarScore" + level1, 2);
					int star = PlayerPrefs.GetInt("StarScore" + level1);
					for(int i = 0;i<star;i++)
					{
						starT[i].texture =this.star ;
					}
				}
				else
				{
					PlayerPrefs.SetInt("StarScore" + level1, 1);
					int star = PlayerPrefs.GetInt("StarScore" + level1);
					for(int i = 0;i<star;i++)
					{
						starT[i].texture =this.star ;
					}
				}
			}
			if(level == 29)
			{
				levelUpValueSet ();
				if(Timer.timer >= 40)
				{
					PlayerPrefs.SetInt("StarScore" + level1, 3);
					int star = PlayerPrefs.GetInt("StarScore" + level1);
					for(int i = 0;i<star;i++)
					{
						starT[i].texture =this.star ;
					}
				}
				else if(Timer.timer >=30)
				{
					PlayerPrefs.SetInt("StarScore" + level1, 2);
					int star = PlayerPrefs.GetInt("StarScore" + level1);
					for(int i = 0;i<star;i++)
					{
						starT[i].texture =this.star ;
					}
				}
				else
				{
					PlayerPrefs.SetInt("StarScore" + level1, 1);
					int star = PlayerPrefs.GetInt("StarScore" + level1);
					for(int i = 0;i<star;i++)
					{
						starT[i].texture =this.star ;
					}
				}
			}
		}
		// Health at or below zero starts the loss sequence, once. The same step can also meet the
		// kill goal, and then both the win and the loss coroutines run.
		if (MYBLOOD <= 0 && !lost) {
			lost = true;
			StartCoroutine("GameLost");
		}
		// Time.deltaTime inside FixedUpdate is the fixed step length, so the car advances 3 units
		// per second of scaled time; with Time.timeScale at 0 fixed steps stop and the car stops
		// too.
		transform.Translate (Vector3.forward * Time.deltaTime *3);
		// Called after the move so the track check sees this step's new position.
		TrackChange ();
		Healthbar.size = MYBLOOD/100;
	}

	/// <summary>
	/// Stops the gun before the two-second wait, so no more shots land while the ending plays. The
	/// wait is in scaled time, so FixedUpdate keeps running through it.
	/// </summary>
	IEnumerator GameLost()
	{
		GameObject stopbullet = GameObject.Find("JEEP/Main Camera");
		GunRotate GR = stopbullet.GetComponent<GunRotate>();
		GR.FireBuletStop ();
		yield return new WaitForSeconds(2);

		GameObject AdsObj = GameObject.Find("Ads");
		GoogleMobileAdsDemoScript Ad = AdsObj.GetComponent<GoogleMobileAdsDemoScript>();
		Ad.ShowIntersialGoogle ();

		// Freezing time here also halts FixedUpdate, FireCountDown and any other scaled-time
		// coroutine until a button handler sets the scale back to 1.
		Time.timeScale = 0;
		gameoverCanvas.enabled = true;
	}                                                     
	/// <summary>
	/// Same sequence as GameLost, ending on the level-complete canvas instead of the game-over one.
	/// </summary>
	IEnumerator GameWin()
	{
		GameObject stopbullet = GameObject.Find("JEEP/Main Camera");
		GunRotate GR = stopbullet.GetComponent<GunRotate>();
		GR.FireBuletStop ();
		yield return new WaitForSeconds(2);

		GameObject AdsObj = GameObject.Find("Ads");
		GoogleMobileAdsDemoScript Ad = AdsObj.GetComponent<GoogleMobileAdsDemoScript>();
		Ad.ShowIntersialGoogle ();

		Time.timeScale = 0;
		levelcompletecanvas.enabled = true;

	}
	/// <summary>
	/// Uses three pieces each 66.28 long: when the car passes Track_POS, the piece now behind it
	/// jumps 198.84 (three lengths) forward, to just past the farthest piece. For example, passing
	/// z 66.28 moves Track_1 forward, raises Track_POS to 132.56 and sets CURENT_TRACK to 2.
	/// </summary>
	public void TrackChange ()
	{
		if (transform.position.z>Track_POS) {
			// Only one piece moves per call, because the threshold rises by a single length each
			// time.
			Track_POS=Track_POS+66.28f;
			if(CURENT_TRACK ==1)
			{
				// X is reset to 0 and Y set to a fixed height, with only Z carried over from the
				// piece's current position.
				Vector3 Track_next = new Vector3 (0, 0, Track_1.transform.position.z+198.84f);
				Track_1.transform.position = Track_next;
				CURENT_TRACK =2;
			}
			else if(CURENT_TRACK ==2)
			{
				Vector3 Track_next = new Vector3 (0, 1.622465f, Track_2.transform.position.z+198.84f);
				Track_2.transform.position = Track_next;
				CURENT_TRACK =3;
			}
			else if(CURENT_TRACK ==3)
			{
				Vector3 Track_next = new Vector3 (0, 1.622465f, Track_3.transform.position.z+198.84f);
				Track_3.transform.position = Track_next;
				CURENT_TRACK =1;
			}

		}
	}
	/// <summary>
	/// Enables the fire hit area and the three particle renderers, then disables them after two
	/// seconds of scaled time.
	/// </summary>
	IEnumerator FireAnimKill ()
	{
		FirePowerObj.GetComponent<Collider> ().enabled = true;
		p1 [0].GetComponent<Renderer> ().enabled = true;
		p1 [1].GetComponent<Renderer> ().enabled = true;
		p1 [2].GetComponent<Renderer> ().enabled = true;
		yield return new WaitForSeconds(2);
		FirePowerObj.GetComponent<Collider> ().enabled = false;
		p1 [0].GetComponent<Renderer> ().enabled = false;
		p1 [1].GetComponent<Renderer> ().enabled = false;
		p1 [2].GetComponent<Renderer> ().enabled = false;
	}
	/// <summary>
	/// Runs forever once started. The bound is checked before adding, so the value can end a little
	/// above 1 because of float rounding; it then stays there until spent.
	/// </summary>
	IEnumerator FireCountDown ()
	{
		while (true) {
			if (FIRE_POWER < 1) {
				FIRE_POWER = FIRE_POWER + 0.01f;
			}
			// The bar is updated even at full power, so it also reflects the drop after a
			// FirePowerClick within a second.
			FirePowerBar.size = FIRE_POWER;
			yield return new WaitForSeconds(1);
		}
	}
	/// <summary>
	/// Each use costs 0.25; a full bar of 1 allows four uses in a row, and below 0.25 the click
	/// does nothing.
	/// </summary>
	public void FirePowerClick ()
	{
		if (FIRE_POWER >= 0.25) {
			FIRE_POWER = FIRE_POWER - 0.25f;
			StartCoroutine (FireAnimKill ());

		}
	}
	/// <summary>
	/// Sets the countdown start, the kill goal and the spawn counts for the stored level, then
	/// spawns the zombies. Each spawn method is called only after its count is set, since the
	/// counts are read inside those methods.
	/// </summary>
	public void LevelSetting()
	{
		int level = PlayerPrefs.GetInt ("Level");
		if (level == 1) {
			Timer.timer = 60;
			zombiespawnnumber = 3;
			OBJECTIVE_KILL = 40;
			// The later branches follow the same pattern, with timers of 60 to 210, goals of 40 to
			// 127, and extra zombie types added from level 5 on.
			SpawnZombie ();}
		else if (level == 2) {
			Timer.timer = 60;
			zombiespawnnumber = 3;
			zombiespawnmalenumber = 2;
			OBJECTIVE_KILL = 42;
			SpawnZombie ();
			SpawnZombieMale ();
		}
		else if (level == 3) {
			Timer.timer = 60;
			zombiespawnnumber = 3;
			zombiespawnmalenumber = 2;
			OBJECTIVE_KILL = 42;
			SpawnZombie ();
			SpawnZombieMale ();
		} else if (level == 4) {
			Timer.timer = 60;
			OBJECTIVE_KILL = 42;
			zombiespawnnumber = 3;
			zombiespawnmalenumber = 3;
			SpawnZombie ();
			SpawnZombieMale ();
		}else if (level == 5) {
			Timer.timer = 60;
			OBJECTIVE_KILL = 44;
			zombiespawnnumber = 2;
			zombiespawnmalenumber = 2;
			zombiespawngirlnumber = 1;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl();
		}
		else if (level == 6) {
			Timer.timer = 90;
			OBJECTIVE_KILL = 57;
			zombiespawnnumber = 2;
			zombiespawnmalenumber = 2;
			zombiespawngirlnumber = 1;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
		}
		else if (level == 7) {
			Timer.timer = 90;
			OBJECTIVE_KILL = 58;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 2;
			zombiespawngirlnumber = 2;
			zombiespawngirlnumber1 = 1;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
		}
		else if (level == 8) {
			Timer.timer = 90;
			OBJECTIVE_KILL = 58;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 2;
			zombiespawngirlnumber = 2;
			zombiespawngirlnumber1 = 1;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
		}
		else if (level == 9) {
			Timer.timer = 90;
			OBJECTIVE_KILL = 59;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 2;
			zombiespawngirlnumber = 2;
			zombiespawngirlnumber1 = 1;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
		}
		else if (level == 10) {
			Timer.timer = 90;
			OBJECTIVE_KILL = 59;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 2;
			zombiespawngirlnumber = 2;
			zombiespawngirlnumber1 = 1;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
		}
		else if (level == 11) {
			Timer.timer = 90;
			OBJECTIVE_KILL = 60;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 1;
			zombiespawngirlnumber = 1;
			zombiespawngirlnumber1 = 2;
			fatzombie = 1;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
			SpwanFatZombie ();
		}
		else if (level == 12) {
			Timer.timer = 130;
			OBJECTIVE_KILL = 72;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 1;
			zombiespawngirlnumber = 1;
			zombiespawngirlnumber1 = 2;
			fatzombie = 1;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
			SpwanFatZombie ();
		}
		else if (level == 13) {
			Timer.timer = 130;
			OBJECTIVE_KILL = 72;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 1;
			zombiespawngirlnumber = 1;
			zombiespawngirlnumber1 = 2;
			zombieHulk = 1;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
			SpawnHulk ();
		}
		else if (level == 14) {
			Timer.timer = 120;
			OBJECTIVE_KILL = 72;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 1;
			zombiespawngirlnumber = 1;
			zombiespawngirlnumber1 = 2;
			fatzombie = 1;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
			SpwanFatZombie ();
		}
		else if (level == 15) {
			Timer.timer = 120;
			OBJECTIVE_KILL = 74;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 1;
			zombiespawngirlnumber = 1;
			zombiespawngirlnumber1 = 2;
			fatzombie = 1;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
			SpwanFatZombie ();
		}
		else if (level == 16) {
			Timer.timer = 120;
			OBJECTIVE_KILL = 74;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 1;
			zombiespawngirlnumber = 1;
			zombiespawngirlnumber1 = 1;
			fatzombie = 2;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
			SpwanFatZombie ();
		}
		else if (level == 17) {
			Timer.timer = 150;
			OBJECTIVE_KILL =87;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 1;
			zombiespawngirlnumber = 1;
			zombiespawngirlnumber1 =1;
			fatzombie = 2;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
			SpwanFatZombie ();
		}
		else if (level == 18) {
			Timer.timer = 150;
			OBJECTIVE_KILL = 88;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 1;
			zombiespawngirlnumber = 1;
			zombiespawngirlnumber1 =1;
			fatzombie = 2;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
			SpwanFatZombie ();
		}
		else if (level == 19) {
			Timer.timer = 150;
			OBJECTIVE_KILL = 88;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 1;
			zombiespawngirlnumber = 1;
			zombiespawngirlnumber1 =1;
			fatzombie = 2;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
			SpwanFatZombie ();
		}
		else if (level == 20) {
			Timer.timer = 180;
			OBJECTIVE_KILL = 102;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 2;
			zombiespawngirlnumber = 1;
			zombiespawngirlnumber1 =2;
			fatzombie = 2;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
			SpwanFatZombie ();
		}
		else if (level == 21) {
			Timer.timer = 180;
			OBJECTIVE_KILL = 102;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 1;
			zombiespawngirlnumber = 1;
			zombiespawngirlnumber1 =2;
			fatzombie = 2;
			zombieHulk = 1;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
			SpwanFatZombie ();
			SpawnHulk ();
		}
		else if (level == 22) {
			Timer.timer = 180;
			OBJECTIVE_KILL = 104;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 1;
			zombiespawngirlnumber = 1;
			zombiespawngirlnumber1 =2;
			fatzombie = 2;
			zombieHulk = 1;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
			SpwanFatZombie ();
			SpawnHulk ();
		}
		else if (level == 23) {
			Timer.timer = 180;
			OBJECTIVE_KILL = 104;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 1;
			zombiespawngirlnumber = 1;
			zombiespawngirlnumber1 =2;
			fatzombie = 2;
			zombieHulk = 1;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
			SpwanFatZombie ();
			SpawnHulk ();
		}
		else if (level == 24) {
			Timer.timer = 180;
			OBJECTIVE_KILL = 105;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 1;
			zombiespawngirlnumber = 1;
			zombiespawngirlnumber1 =2;
			fatzombie = 2;
			zombieHulk = 1;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
			SpwanFatZombie ();
			SpawnHulk ();
		}
		else if (level == 25) {
			Timer.timer = 180;
			OBJECTIVE_KILL = 105;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 1;
			zombiespawngirlnumber = 1;
			zombiespawngirlnumber1 =2;
			fatzombie = 2;
			zombieHulk = 1;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
			SpwanFatZombie ();
			SpawnHulk ();
		}
		else if (level == 26) {
			Timer.timer = 210;
			OBJECTIVE_KILL = 117;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 1;
			zombiespawngirlnumber = 1;
			zombiespawngirlnumber1 =1;
			fatzombie = 2;
			zombieHulk = 2;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
			SpwanFatZombie ();
			SpawnHulk ();
		}
		else if (level == 27) {
			Timer.timer = 210;
			OBJECTIVE_KILL = 118;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 1;
			zombiespawngirlnumber = 1;
			zombiespawngirlnumber1 =1;
			fatzombie = 2;
			zombieHulk = 2;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
			SpwanFatZombie ();
			SpawnHulk ();
		}
		else if (level == 28) {
			Timer.timer = 210;
			OBJECTIVE_KILL = 122;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 1;
			zombiespawngirlnumber = 1;
			zombiespawngirlnumber1 =1;
			fatzombie = 2;
			zombieHulk = 2;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
			SpwanFatZombie ();
			SpawnHulk ();
		}
		else if (level == 29) {
			Timer.timer = 210;
			OBJECTIVE_KILL = 127;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 1;
			zombiespawngirlnumber = 1;
			zombiespawngirlnumber1 =1;
			fatzombie = 2;
			zombieHulk = 2;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
			SpwanFatZombie ();
			SpawnHulk ();
		}
		else if (level == 30) {
			// Level 30 uses a much longer timer and a kill goal far above the other levels.
			Timer.timer = 600;
			OBJECTIVE_KILL = 1300000000;
			zombiespawnnumber = 1;
			zombiespawnmalenumber = 1;
			zombiespawngirlnumber = 1;
			zombiespawngirlnumber1 =1;
			fatzombie = 2;
			zombieHulk = 2;
			SpawnZombie ();
			SpawnZombieMale ();
			SpawnZombieGirl ();
			SpawnZombieGirl1 ();
			SpwanFatZombie ();
			SpawnHulk ();
		}
	}
	/// <summary>
	/// Restores normal time before loading, since Time.timeScale is global and would otherwise
	/// carry a frozen scale into the reloaded scene.
	/// </summary>
	public void NextLevelClick()
	{
		int level = PlayerPrefs.GetInt ("Level");
		Time.timeScale = 1;
		// Only levels below 29 advance: the stored level is raised by one and the scene reloads,
		// and LevelSetting then reads the new number in Start. At 29 or above, the click only
		// resets the time scale.
		if (level != 29) {
			if (level < 29) {
				PlayerPrefs.SetInt ("Level", level + 1);
				Application.LoadLevel ("Main");
			}
		}
	}
	/// <summary>
	/// Raises the unlock value by one while it is below current + 1. For example, at level 3 with
	/// unlockLevel 2, one call sets 3, the next sets 4, and after that 4 &gt; 4 is false, so
	/// repeated calls settle at current + 1.
	/// </summary>
	public void levelUpValueSet ()
	{
		int  currentLevel = PlayerPrefs.GetInt ("Level");
		int  UnlockedLevel = PlayerPrefs.GetInt ("unlockLevel");
		if (currentLevel + 1 > UnlockedLevel) {
			PlayerPrefs.SetInt ("unlockLevel",UnlockedLevel + 1);
		}
	}
	/// <summary>
	/// Every spawn method creates its count of one Resources prefab at (100, 0, 0); Resources.Load
	/// is called again on each pass, and a count of 0 spawns nothing.
	/// </summary>
	private void SpawnZombie()
	{
		for (int i = 0; i < zombiespawnnumber; i++) {
			Vector3 spawnposition = new Vector3 (100, 0, 0);
			Instantiate (Resources.Load ("Zombie") as GameObject, spawnposition, Quaternion.identity);
		}

	}
	private void SpawnZombieMale()
	{
		for (int i = 0; i < zombiespawnmalenumber; i++) {
			Vector3 spawnposition = new Vector3 (100, 0, 0);
			Instantiate (Resources.Load ("Zombie1") as GameObject, spawnposition, Quaternion.identity);
		}

	}
	private void SpawnZombieGirl()
	{
		for (int i = 0; i < zombiespawngirlnumber; i++) {
			Vector3 spawnposition = new Vector3 (100, 0, 0);
			Instantiate (Resources.Load ("FemaleZombie") as GameObject, spawnposition, Quaternion.identity);
		}

	}
	private void SpawnZombieGirl1()
	{
		for (int i = 0; i < zombiespawngirlnumber1; i++) {
			Vector3 spawnposition = new Vector3 (100, 0, 0);
			Instantiate (Resources.Load ("FemaleZombie1") as GameObject, spawnposition, Quaternion.identity);
		}

	}
	private void SpawnHulk()
	{
		for (int i = 0; i < zombieHulk; i++) {
			Vector3 spawnposition = new Vector3 (100, 0, 0);
			Instantiate (Resources.Load ("Hulk") as GameObject, spawnposition, Quaternion.identity);
		}

	}
	private void SpwanFatZombie()
	{
		for (int i = 0; i < fatzombie; i++) {
			Vector3 spawnposition = new Vector3 (100, 0, 0);
			Instantiate (Resources.Load ("FatZombie") as GameObject, spawnposition, Quaternion.identity);
		}

	}
	/// <summary>
	/// Plays the button sound; each button handler below starts by calling it.
	/// </summary>
	private void BTSoundObject()
	{
		GameObject SoundObj = GameObject.Find("ForSound");
		BGSound bgsound = SoundObj.GetComponent<BGSound>();
		bgsound.BTEffect ();
	}
	/// <summary>
	/// Shows an ad and the pause canvas, then sets the time scale to 0, which stops fixed steps,
	/// movement and the scaled-time coroutines until ResumeBT.
	/// </summary>
	public void PauseBT()
	{
		BTSoundObject ();
		GameObject AdsObj = GameObject.Find("Ads");
		GoogleMobileAdsDemoScript Ad = AdsObj.GetComponent<GoogleMobileAdsDemoScript>();
		Ad.StartAppAdsShow ();
		PauseCanvas.enabled = true;
		Time.timeScale = 0;
	}
	/// <summary>
	/// Resets the time scale before loading the splash scene, since the pause or end screens leave
	/// it at 0.
	/// </summary>
	public void HomeBT ()
	{
		BTSoundObject ();
		Time.timeScale = 1;
		GameObject AdsObj = GameObject.Find("Ads");
		GoogleMobileAdsDemoScript Ad = AdsObj.GetComponent<GoogleMobileAdsDemoScript>();
		Ad.ShowIntersialGoogle ();
		Application.LoadLevel ("Splash");

	}
	/// <summary>
	/// Reverses PauseBT: hides the canvas and restores time, so FixedUpdate and the coroutines run
	/// again.
	/// </summary>
	public void ResumeBT ()
	{
		BTSoundObject ();
		PauseCanvas.enabled = false;
		Time.timeScale = 1;
		GameObject AdsObj = GameObject.Find("Ads");
		GoogleMobileAdsDemoScript Ad = AdsObj.GetComponent<GoogleMobileAdsDemoScript>();
		Ad.ShowIntersialGoogle ();
	}
	/// <summary>
	/// Reloads the same scene without changing the stored level, so LevelSetting rebuilds the same
	/// level from scratch.
	/// </summary>
	public void RestartBT ()
	{
		BTSoundObject ();
		PauseCanvas.enabled = false;
		Time.timeScale = 1;
		GameObject AdsObj = GameObject.Find("Ads");
		GoogleMobileAdsDemoScript Ad = AdsObj.GetComponent<GoogleMobileAdsDemoScript>();
		Ad.ShowIntersialGoogle ();
		Application.LoadLevel ("Main");

	}

}
