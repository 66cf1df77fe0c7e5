/*
 * Drives one zombie enemy that chases a randomly chosen point on the jeep, plays an attack clip
 * when close, dies to bullets or lasers, and is reused by respawning behind its target until the
 * level's kill threshold is reached. Start sets hit points from the saved gun choice, picks a
 * target with ChangePlayer, and starts StartFirst, which after five seconds places the zombie and
 * gives it speed. Update turns and moves toward PLAYER each frame and calls AttackAnim. The
 * trigger handlers share MoveSpeed, AnimCount, MYBLOOD and FIRE_COUNT with RunFast and LiveAgain,
 * which restore speed and reset state after contact and deaths.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MaleZombie : MonoBehaviour
{
	/// <summary>
	/// Current chase target; ChangePlayer sets it at start and after each death, and Update,
	/// AttackAnim and the respawn placement all read it, so it has to be found before they run.
	/// </summary>
	GameObject PLAYER;
	/// <summary>
	/// Units per second given to MoveTowards: the default 0 until StartFirst runs, 1.5 while
	/// touching the player, 4 for the normal chase and 0 while dead.
	/// </summary>
	float MoveSpeed;
	/// <summary>
	/// 0 lets AttackAnim play the attack clip; it becomes 1 after one play, and only StartFirst,
	/// RunFast and LiveAgain set it back to 0.
	/// </summary>
	private int AnimCount;
	private int MYBLOOD;
	Vector3 direction;
	/// <summary>
	/// Laser latch: 0 allows a laser kill, 1 ignores further laser hits until LiveAgain respawns
	/// the zombie.
	/// </summary>
	private int FIRE_COUNT;
	private bool IsLook = true;

	// Use this for initialization
	void Start()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so with no saved gun choice the zombie
		// takes two bullet hits, and one hit when the choice is 2.
		if (PlayerPrefs.GetInt ("ForestJeep_GUN") == 2) 
		{
			MYBLOOD = 1;
		} 
		else 
		{
			MYBLOOD = 2;
		}

		ChangePlayer ();

		// Until StartFirst finishes, MoveSpeed is still 0, so for five seconds the zombie only
		// turns to face its target.
		StartCoroutine ("StartFirst");
		StartCoroutine ("AttackAnim");
	}

	// Update is called once per frame
	void Update()
	{

		if (IsLook)
		{ 
			Vector3 temp = PLAYER.transform.position;
			// Using the zombie's own height makes LookAt turn it only about the vertical axis
			// instead of tilting it up or down.
			temp.y = this.transform.position.y;
			this.transform.LookAt (temp);
		}

		// The destination keeps the zombie's own y, so it slides across the ground toward the
		// target's x and z; MoveTowards never overshoots, e.g. at speed 4 and a 0.02 s frame it
		// advances at most 0.08 units.
		Vector3 targetPosition  = new Vector3(PLAYER.transform.position.x, this.transform.position.y, PLAYER.transform.position.z);
		this.transform.position = Vector3.MoveTowards(this.transform.position, targetPosition, MoveSpeed * Time.deltaTime);

		AttackAnim ();

	}

	void OnTriggerEnter(Collider coll)
	{

		// Each bullet entering the trigger takes one hit point; reaching zero runs the death steps
		// below.
		if (coll.gameObject.tag == "BULLET") 
		{
			MYBLOOD -= 1;

			if(MYBLOOD <= 0)
			{
				MoveSpeed = 0f;
				StopCoroutine ("RunFast");

				// The corpse prefab is spawned before the move so it appears where the zombie
				// fell; the zombie itself is not destroyed but parked at (100, 0, 0) for reuse.
				Instantiate (Resources.Load ("ZombieDead") as GameObject, this.transform.position, transform.rotation);
				this.transform.position = new Vector3 (100f, 0f, 0f);
				// LiveAgain decides at once from the current KillCount whether to respawn, then
				// waits a second; ChangePlayer runs before that wait ends, so the respawn spot is
				// measured from the newly chosen target.
				StartCoroutine ("LiveAgain");
				ChangePlayer ();

				GameObject JEEP = GameObject.Find ("JEEP");
				AutoCar autoCar = JEEP.GetComponent<AutoCar>();
				// The kill is counted on the AutoCar component of the object named JEEP.
				autoCar.maleZombie++;


				GameObject ForSound = GameObject.Find ("ForSound");
				BGSound forSound = ForSound.GetComponent<BGSound>();
				forSound.ZombieHitPlay();


			}
		}
			
		// Touching the player slows the zombie to 1.5, takes 5 from the jeep's health and starts
		// RunFast, which returns full speed and re-arms the attack three seconds later.
		if (coll.gameObject.tag == "Player") 
		{
			StartCoroutine(HeroDemageEfect());
			MoveSpeed = 1.5f;
			this.gameObject.GetComponent<Animation>().Play ("run");
			StartCoroutine ("RunFast");

			GameObject JEEP = GameObject.Find ("JEEP");
			AutoCar autoCar = JEEP.GetComponent<AutoCar>();
			autoCar.MYBLOOD -= 5;

			GameObject ForSound = GameObject.Find ("ForSound");
			BGSound forSound = ForSound.GetComponent<BGSound>();
			forSound.PlayerHitPlay();

		}


		if (coll.gameObject.tag == "LAZER")
		{
			// A laser kills in one contact regardless of MYBLOOD; the latch keeps repeated laser
			// triggers from counting the same zombie again before it respawns.
			if (FIRE_COUNT == 0)
			{
				FIRE_COUNT = 1;
				MoveSpeed = 0f;
				StopCoroutine ("RunFast");

				Instantiate (Resources.Load ("ZombieDead") as GameObject, this.transform.position, transform.rotation);
				Instantiate (Resources.Load ("AAG") as GameObject, this.transform.position, Quaternion.identity);
				// A laser kill parks the zombie at the world origin, not at (100, 0, 0) as a
				// bullet kill does.
				this.transform.position = new Vector3 (0f, 0f, 0f);
				StartCoroutine ("LiveAgain");
				ChangePlayer ();

				GameObject JEEP = GameObject.Find ("JEEP");
				AutoCar autoCar = JEEP.GetComponent<AutoCar> ();
				autoCar.maleZombie++;


				GameObject ForSound = GameObject.Find ("ForSound");
				BGSound forSound = ForSound.GetComponent<BGSound> ();
				forSound.ZombieHitPlay ();

			}
		}

	}


	/// <summary>
	/// Repeats the slowdown on every physics step of contact, without further health loss; while
	/// contact lasts the speed keeps returning to 1.5, and the pending RunFast runs bring it back
	/// to 4 within three seconds after contact ends.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			StartCoroutine(HeroDemageEfect());
			MoveSpeed = 1.5f;
			this.gameObject.GetComponent<Animation>().Play ("run");
			StartCoroutine ("RunFast");
		}
	}



	/// <summary>
	/// Decides whether a dead zombie returns: once the jeep's KillCount reaches the threshold for
	/// the saved Level (1 to 29), IsGo becomes false and the zombie stays parked with MoveSpeed 0;
	/// any other Level value always respawns it.
	/// </summary>
	IEnumerator LiveAgain()
	{
		bool IsGo = true;

		GameObject JEEP = GameObject.Find ("JEEP");
		AutoCar autoCar = JEEP.GetComponent<AutoCar>();

		if (PlayerPrefs.GetInt ("Level")==1)
		{
			if (autoCar.KillCount >= 38) // 1
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==2)
		{
			if (autoCar.KillCount >= 38) // 2
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==3)
		{
			if (autoCar.KillCount >= 38) // 3
			{
				IsGo = false;
			}
		}

		else if(PlayerPrefs.GetInt ("Level")==4)
		{
			if (autoCar.KillCount >= 37) // 4
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==5)
		{
			if (autoCar.KillCount >= 40) // 5
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==6)
		{
			// Example: on Level 6 with KillCount 53 the zombie stays parked; with KillCount 52 it
			// comes back after one second.
			if (autoCar.KillCount >= 53) // 6
			{
				IsGo = false;
			}
		}

		else if(PlayerPrefs.GetInt ("Level")==7)
		{
			if (autoCar.KillCount >= 53) // 7
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==8)
		{
			if (autoCar.KillCount >= 53) // 8
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==9)
		{
			if (autoCar.KillCount >= 54) // 9
			{
				IsGo = false;
			}
		}

		else if(PlayerPrefs.GetInt ("Level")==10)
		{
			if (autoCar.KillCount >= 54) // 10
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==11)
		{
			if (autoCar.KillCount >= 55) // 11
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==12)
		{
			if (autoCar.KillCount >= 67) // 12
			{
				IsGo = false;
			}
		}

		else if(PlayerPrefs.GetInt ("Level")==13)
		{
			if (autoCar.KillCount >= 67) // 13
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==14)
		{
			if (autoCar.KillCount >= 67) // 14
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==15)
		{
			if (autoCar.KillCount >= 69) // 15
			{
				IsGo = false;
			}
		}

		else if(PlayerPrefs.GetInt ("Level")==16)
		{
			if (autoCar.KillCount >= 69) // 16
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==17)
		{
			if (autoCar.KillCount >= 82) // 17
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==18)
		{
			if (autoCar.KillCount >= 83) // 18
			{
				IsGo = false;
			}
		}

		else if(PlayerPrefs.GetInt ("Level")==19)
		{
			if (autoCar.KillCount >= 83) // 19
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==20)
		{
			if (autoCar.KillCount >= 95) // 20
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==21)
		{
			if (autoCar.KillCount >= 95) // 21
			{
				IsGo = false;
			}
		}

		else if(PlayerPrefs.GetInt ("Level")==22)
		{
			if (autoCar.KillCount >= 97) // 22
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==23)
		{
			if (autoCar.KillCount >= 97) // 23
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==24)
		{
			if (autoCar.KillCount >= 98) // 24
			{
				IsGo = false;
			}
		}

		else if(PlayerPrefs.GetInt ("Level")==25)
		{
			if (autoCar.KillCount >= 98) // 25
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==26)
		{
			if (autoCar.KillCount >= 110) // 26
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==27)
		{
			if (autoCar.KillCount >= 111) // 27
			{
				IsGo = false;
			}
		}

		else if(PlayerPrefs.GetInt ("Level")==28)
		{
			if (autoCar.KillCount >= 115) // 28
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==29)
		{
			if (autoCar.KillCount >= 120) // 29
			{
				IsGo = false;
			}
		}

		// IsGo is fixed before this wait, so kills counted during the second cannot cancel a
		// respawn already approved.
		yield return new WaitForSeconds (1f);

		if (IsGo)
		{
			this.gameObject.GetComponent<Animation>().Play ("run");
			FIRE_COUNT = 0;

			// Integer Random.Range excludes its upper bound: x is -5 to 5, and the zombie appears
			// 0 to 9 units behind the target's z at a fixed height of -3.908.
			float ran1 = Random.Range (-5, 6);
			float ran2 = Random.Range (0, 10);

			Vector3 tempPOS = new Vector3 (ran1, -3.908f, PLAYER.transform.position.z - ran2);
			this.transform.position = tempPOS;

			// Respawn resets every per-life field: speed, attack gate, laser latch and hit points
			// by the same gun rule as Start.
			MoveSpeed = 4f;
			AnimCount = 0; 

			if (PlayerPrefs.GetInt ("ForestJeep_GUN") == 2) 
			{
				MYBLOOD = 1;
			} 
			else 
			{
				MYBLOOD = 2;
			}

		}

	}

	IEnumerator StartFirst()
	{
		yield return new WaitForSeconds (5f);

		this.gameObject.GetComponent<Animation> ().Play ("run");
		float ran1 = Random.Range (-5, 6);
		float ran2 = Random.Range (0, 10);

		Vector3 tempPOS = new Vector3 (ran1, -3.908f, PLAYER.transform.position.z - ran2);
		this.transform.position = tempPOS;
		MoveSpeed = 4f;
		AnimCount = 0; 
	}


	/// <summary>
	/// Plays the attack clip when the squared distance to the target, including any height
	/// difference, is under 2.5, i.e. closer than about 1.58 units; comparing squared lengths
	/// avoids a square root.
	/// </summary>
	void AttackAnim()
	{
		Vector3 relativePos = PLAYER.transform.position - this.transform.position;
		float sqrMag = relativePos.sqrMagnitude;

		if (sqrMag < 2.5f)
		{
			if (AnimCount == 0)
			{
				AnimCount = 1;
				this.gameObject.GetComponent<Animation> ().Play ("attack");
			}
		}

	}

	/// <summary>
	/// Restores chase speed three seconds after player contact; death handlers stop pending runs so
	/// they cannot set a parked zombie moving.
	/// </summary>
	IEnumerator RunFast()
	{
		yield return new WaitForSeconds (3f);

		MoveSpeed = 4f;
		AnimCount = 0; 
	}

	/// <summary>
	/// Waits 0.1 s and changes no state.
	/// </summary>
	IEnumerator HeroDemageEfect()
	{
		yield return new WaitForSeconds(0.1f);
	}


	/// <summary>
	/// Draws 1 to 49 and tests divisibility by 5, then 4, 3 and 2, so the first match wins: 20
	/// picks Target1 rather than Target2, 12 picks Target2, 9 Target3, 14 Target4 and 7 the JEEP
	/// itself; over all 49 values that is 9, 10, 9, 7 and 14 picks.
	/// </summary>
	void ChangePlayer()
	{
		int ran = Random.Range (1, 50);

		if (ran % 5 == 0)
		{
			PLAYER = GameObject.Find ("/JEEP/Target1"); 
		}
		else if (ran % 4 == 0) 
		{
			PLAYER = GameObject.Find ("/JEEP/Target2"); 
		}
		else if (ran % 3 == 0) 
		{
			PLAYER = GameObject.Find ("/JEEP/Target3"); 
		}
		else if (ran % 2 == 0) 
		{
			PLAYER = GameObject.Find ("/JEEP/Target4"); 
		}
		else
		{
			PLAYER = GameObject.Find ("JEEP"); 
		}

	}

}
