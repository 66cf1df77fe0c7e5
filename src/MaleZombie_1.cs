/*
 * Controls a second zombie type with the same chase, attack, damage and respawn cycle: Start picks
 * hit points and a target, StartFirst brings it in after five seconds, Update steers it toward
 * PLAYER, and the trigger handlers hand deaths to LiveAgain and player contact to RunFast. A
 * bullet kill leaves a Zombie1_Dead corpse, while a laser kill leaves ZombieDead plus AAG.
 * LiveAgain caps respawning by kill count only for saved levels 2 to 29. All state lives in the
 * fields shared by these methods.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MaleZombie_1 : MonoBehaviour
{
	/// <summary>
	/// Chase target chosen by ChangePlayer; read every frame and when placing a respawned zombie.
	/// </summary>
	GameObject PLAYER;
	/// <summary>
	/// Zero by default, so the zombie does not advance until StartFirst sets 4; 1.5 during player
	/// contact and 0 while dead.
	/// </summary>
	float MoveSpeed;
	private int AnimCount;
	/// <summary>
	/// Remaining bullet hits: 1 with saved gun choice 2, otherwise 2, including when no choice is
	/// saved.
	/// </summary>
	private int MYBLOOD;
	Vector3 direction;
	/// <summary>
	/// Blocks a second laser kill until respawn resets it to 0.
	/// </summary>
	private int FIRE_COUNT;
	private bool IsLook = true;

	// Use this for initialization
	void Start()
	{
		if (PlayerPrefs.GetInt ("ForestJeep_GUN") == 2) 
		{
			MYBLOOD = 1;
		} 
		else 
		{
			MYBLOOD = 2;
		}

		ChangePlayer ();

		StartCoroutine ("StartFirst");
		StartCoroutine ("AttackAnim");
	}

	// Update is called once per frame
	void Update()
	{

		if (IsLook)
		{ 
			Vector3 temp = PLAYER.transform.position;
			// Flattening the target to the zombie's height keeps the turn horizontal.
			temp.y = this.transform.position.y;
			this.transform.LookAt (temp);
		}

		Vector3 targetPosition  = new Vector3(PLAYER.transform.position.x, this.transform.position.y, PLAYER.transform.position.z);
		// Moves on the x and z plane only, by at most MoveSpeed times the frame time, stopping
		// exactly on the target if reached.
		this.transform.position = Vector3.MoveTowards(this.transform.position, targetPosition, MoveSpeed * Time.deltaTime);

		AttackAnim ();

	}

	void OnTriggerEnter(Collider coll)
	{

		if (coll.gameObject.tag == "BULLET") 
		{
			// One hit point per bullet; at zero or below the zombie dies.
			MYBLOOD -= 1;

			if(MYBLOOD <= 0)
			{
				MoveSpeed = 0f;
				StopCoroutine ("RunFast");

				// Spawned at the current position before the zombie is parked at (100, 0, 0).
				Instantiate (Resources.Load ("Zombie1_Dead") as GameObject, this.transform.position, transform.rotation);
				this.transform.position = new Vector3 (100f, 0f, 0f);
				// The respawn decision is made here from the current KillCount; the target chosen
				// by the next line is used when the zombie is placed a second later.
				StartCoroutine ("LiveAgain");
				ChangePlayer ();

				GameObject JEEP = GameObject.Find ("JEEP");
				AutoCar autoCar = JEEP.GetComponent<AutoCar>();
				autoCar.maleZombie++;


				GameObject ForSound = GameObject.Find ("ForSound");
				BGSound forSound = ForSound.GetComponent<BGSound>();
				forSound.ZombieHitPlay();
			
			}
		}
			
		// Player contact costs the jeep 5 health and slows this zombie to 1.5 until RunFast
		// restores 4 after three seconds.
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
			// One laser contact kills regardless of hit points; FIRE_COUNT stops repeated triggers
			// from scoring again before respawn.
			if (FIRE_COUNT == 0)
			{
				FIRE_COUNT = 1;
				MoveSpeed = 0f;
				StopCoroutine ("RunFast");

				Instantiate (Resources.Load ("ZombieDead") as GameObject, this.transform.position, transform.rotation);
				Instantiate (Resources.Load ("AAG") as GameObject, this.transform.position, Quaternion.identity);
				// Laser kills park the zombie at the world origin.
				this.transform.position = new Vector3 (0f, 0f, 0f);
				StartCoroutine ("LiveAgain");
				ChangePlayer ();

				GameObject JEEP = GameObject.Find ("JEEP");
				AutoCar autoCar = JEEP.GetComponent<AutoCar>();
				autoCar.maleZombie++;


				GameObject ForSound = GameObject.Find ("ForSound");
				BGSound forSound = ForSound.GetComponent<BGSound>();
				forSound.ZombieHitPlay();

			}
		}

	}


	/// <summary>
	/// Keeps the slowdown and run clip going during contact, starting another RunFast each time,
	/// with no extra health loss.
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
	/// Works out before its one-second wait whether this zombie respawns: for saved levels 2 to 29,
	/// reaching that level's KillCount threshold leaves it parked and still; Level 1 or any other
	/// value always respawns it.
	/// </summary>
	IEnumerator LiveAgain()
	{
		bool IsGo = true;

		GameObject JEEP = GameObject.Find ("JEEP");
		AutoCar autoCar = JEEP.GetComponent<AutoCar>();

		if (PlayerPrefs.GetInt ("Level")==2)
		{
			if (autoCar.KillCount >= 38)
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==3)
		{
			if (autoCar.KillCount >= 38)
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==4)
		{
			if (autoCar.KillCount >= 37)
			{
				IsGo = false;
			}
		}

		else if(PlayerPrefs.GetInt ("Level")==5)
		{
			if (autoCar.KillCount >= 40)
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==6)
		{
			if (autoCar.KillCount >= 53)
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==7)
		{
			if (autoCar.KillCount >= 53)
			{
				IsGo = false;
			}
		}

		else if(PlayerPrefs.GetInt ("Level")==8)
		{
			if (autoCar.KillCount >= 53)
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==9)
		{
			if (autoCar.KillCount >= 54)
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==10)
		{
			if (autoCar.KillCount >= 54)
			{
				IsGo = false;
			}
		}

		else if(PlayerPrefs.GetInt ("Level")==11)
		{
			if (autoCar.KillCount >= 55)
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==12)
		{
			if (autoCar.KillCount >= 67)
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==13)
		{
			if (autoCar.KillCount >= 67)
			{
				IsGo = false;
			}
		}

		else if(PlayerPrefs.GetInt ("Level")==14)
		{
			if (autoCar.KillCount >= 67)
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==15)
		{
			if (autoCar.KillCount >= 69)
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==16)
		{
			if (autoCar.KillCount >= 69)
			{
				IsGo = false;
			}
		}

		else if(PlayerPrefs.GetInt ("Level")==17)
		{
			// Example: on Level 17, KillCount 82 keeps the zombie parked, while 81 lets it return.
			if (autoCar.KillCount >= 82)
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==18)
		{
			if (autoCar.KillCount >= 83)
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==19)
		{
			if (autoCar.KillCount >= 83)
			{
				IsGo = false;
			}
		}

		else if(PlayerPrefs.GetInt ("Level")==20)
		{
			if (autoCar.KillCount >= 95)
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==21)
		{
			if (autoCar.KillCount >= 95)
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==22)
		{
			if (autoCar.KillCount >= 97)
			{
				IsGo = false;
			}
		}

		else if(PlayerPrefs.GetInt ("Level")==23)
		{
			if (autoCar.KillCount >= 97)
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==24)
		{
			if (autoCar.KillCount >= 98)
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==25)
		{
			if (autoCar.KillCount >= 98)
			{
				IsGo = false;
			}
		}

		else if(PlayerPrefs.GetInt ("Level")==26)
		{
			if (autoCar.KillCount >= 110)
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==27)
		{
			if (autoCar.KillCount >= 111)
			{
				IsGo = false;
			}
		}
		else if(PlayerPrefs.GetInt ("Level")==28)
		{
			if (autoCar.KillCount >= 115)
			{
				IsGo = false;
			}
		}

		else if(PlayerPrefs.GetInt ("Level")==29)
		{
			if (autoCar.KillCount >= 120)
			{
				IsGo = false;
			}
		}


		yield return new WaitForSeconds (1f);

		if (IsGo)
		{
			this.gameObject.GetComponent<Animation>().Play ("run");
			FIRE_COUNT = 0;

			// x is an integer from -5 to 5 and the z offset from 0 to 9 behind the target, since
			// integer Random.Range excludes its upper bound.
			float ran1 = Random.Range (-5, 6);
			float ran2 = Random.Range (0, 10);

			Vector3 tempPOS = new Vector3 (ran1, -3.908f, PLAYER.transform.position.z - ran2);
			this.transform.position = tempPOS;

			// Resets speed, attack gate, latch and hit points for the new life.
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

	/// <summary>
	/// One-time entry after five seconds: places the zombie like a respawn and sets the speed that
	/// first starts the chase.
	/// </summary>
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


	void AttackAnim()
	{
		// Height difference counts toward the distance; 2.5 squared units is about 1.58 units.
		Vector3 relativePos = PLAYER.transform.position - this.transform.position;
		float sqrMag = relativePos.sqrMagnitude;

		if (sqrMag < 2.5f)
		{
			// Plays attack once; RunFast, StartFirst or a respawn re-arms it.
			if (AnimCount == 0)
			{
				AnimCount = 1;
				this.gameObject.GetComponent<Animation> ().Play ("attack");
			}
		}

	}

	/// <summary>
	/// Returns speed to 4 three seconds after contact; death handlers cancel it by name.
	/// </summary>
	IEnumerator RunFast()
	{
		yield return new WaitForSeconds (3f);

		MoveSpeed = 4f;
		AnimCount = 0; 
	}

	IEnumerator HeroDemageEfect()
	{
		yield return new WaitForSeconds(0.1f);
	}


	/// <summary>
	/// First matching divisor among 5, 4, 3 and 2 picks Target1 to Target4, odd values not
	/// divisible by 3 or 5 pick the jeep; e.g. 15 picks Target1, 8 Target2, 21 Target3, 22 Target4,
	/// 11 the jeep.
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
