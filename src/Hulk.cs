/*
 * Drives a tougher zombie with the same chase, hit and respawn cycle as FemaleZombie1. It has five
 * health whatever gun is saved, a normal speed of 5, a slowdown to 2 on player contact and a
 * faster attack animation. Start picks a random target, and StartFirst places the Hulk after five
 * seconds. Update steers it and latches the attack once it is close. Kills add to AutoCar.hulk and
 * play the zombie hit sound. LiveAgain stops respawns only on levels 13 and 21 to 29, once
 * KillCount reaches that level's threshold.
 */
using UnityEngine;
using System.Collections;

public class Hulk : MonoBehaviour {
	private GameObject PLAYER;
	private float MoveSpeed;
	private bool IsLook = true;
	/// <summary>
	/// A value of 0 lets AttackAnim start the attack clip once. StartFirst, RunFast and LiveAgain
	/// clear it, so the next close approach attacks again.
	/// </summary>
	private int AnimCount; 
	private int MYBLOOD;
	private Vector3 direction;
	/// <summary>
	/// Blocks repeated laser kills from one contact until LiveAgain's respawn sets it back to 0.
	/// </summary>
	private int FIRE_COUNT;
	
	void Start () {
		if(PlayerPrefs.GetInt("ForestJeep_GUN")==2){
			MYBLOOD =5;
		}else{
			MYBLOOD=5;
		}
		ChangePlayer();
		StartCoroutine("StartFirst");
		StartCoroutine("AttackAnim");
	}

	void Update () {
		if(IsLook == true){
			Vector3 targetPostition = PLAYER.transform.position;
			// Keeping the target at the Hulk's own height makes it turn only around the vertical
			// axis.
			targetPostition.y = this.transform.position.y; 
			transform.LookAt( targetPostition );
		}
		
		Vector3 posPlay = new Vector3(PLAYER.transform.position.x, transform.position.y,  PLAYER.transform.position.z);
        // Speed stays 0 until StartFirst runs, so the Hulk waits in place for five seconds after
        // spawning.
        transform.position =Vector3.MoveTowards(transform.position,posPlay, MoveSpeed*Time.deltaTime);
		AttackAnim();
		
	}
	
	void OnTriggerEnter(Collider coll){
		if(coll.gameObject.tag == "BULLET"){
			MYBLOOD = MYBLOOD-1;
			// On the fifth bullet the Hulk stops and cancels any pending RunFast. It leaves a
			// corpse, parks at (100,0,0), schedules a respawn and picks a new target.
			if(MYBLOOD<=0){
				MoveSpeed =0;
				StopCoroutine("RunFast");
				Instantiate(Resources.Load("hulkdead") as GameObject, transform.position, transform.rotation);
				transform.position = new Vector3(100, 0, 0);
				StartCoroutine("LiveAgain");
				ChangePlayer();
			    GameObject JEEP; JEEP = GameObject.Find("JEEP"); AutoCar autoCar = JEEP.GetComponent<AutoCar>(); autoCar.hulk = autoCar.hulk+1;
				GameObject Sound;
				Sound = GameObject.Find("ForSound");
				BGSound Script = Sound.GetComponent<BGSound>();
				Script.ZombieHitPlay();
			}
		}
		// Each entry costs the jeep 5 health and slows the Hulk to 2 until RunFast restores 5
		// three seconds later.
		if(coll.gameObject.tag == "Player"){
			StartCoroutine(HeroDemageEfect());
			MoveSpeed = 2.0f;
			gameObject.GetComponent<Animation>().Play("run");
			StartCoroutine("RunFast");
			GameObject JEEP; JEEP = GameObject.Find("JEEP");AutoCar autoCar = JEEP.GetComponent<AutoCar>();
		    autoCar.MYBLOOD=autoCar.MYBLOOD-5.0f;
		    GameObject Sound;
			Sound = GameObject.Find("ForSound");
			BGSound Script = Sound.GetComponent<BGSound>();
			Script.PlayerHitPlay();
		}
		
		
		// A laser kills immediately whatever the remaining health, and it parks the Hulk at the
		// origin instead of (100,0,0).
		if(coll.gameObject.tag == "LAZER"){
			if(FIRE_COUNT ==0){
				FIRE_COUNT =1;
				MoveSpeed = 0;
				StopCoroutine("RunFast");
				Instantiate(Resources.Load("hulkdead") as GameObject, transform.position, transform.rotation);
				Instantiate(Resources.Load("AAG") as GameObject, transform.position, Quaternion.identity);
				transform.position = new Vector3(0, 0, 0);
				StartCoroutine("LiveAgain");
				ChangePlayer();
			    GameObject JEEP; JEEP = GameObject.Find("JEEP"); AutoCar autoCar = JEEP.GetComponent<AutoCar>(); autoCar.hulk = autoCar.hulk+1;
				GameObject Sound;
				Sound = GameObject.Find("ForSound");
				BGSound Script = Sound.GetComponent<BGSound>();
				Script.ZombieHitPlay();
			}
		}
		}
		
			/// <summary>
			/// Staying in contact keeps the slowdown and restarts RunFast every physics step,
			/// without further damage.
			/// </summary>
			void OnTriggerStay(Collider other){
		if(other.gameObject.tag == "Player"){
			StartCoroutine(HeroDemageEfect());
			MoveSpeed = 2.0f;
			gameObject.GetComponent<Animation>().Play("run");
			StartCoroutine("RunFast");
		}
		}
		
		
	/// <summary>
	/// Levels not listed here, such as 7, always allow a respawn. On level 13, a KillCount of 67 or
	/// more at death keeps the Hulk parked; the check runs before the one-second wait.
	/// </summary>
	IEnumerator LiveAgain(){
	bool IsGo = true;
		GameObject JEEP; JEEP = GameObject.Find("JEEP");
		AutoCar autoCar = JEEP.GetComponent<AutoCar>();
		if(PlayerPrefs.GetInt("Level")==13){
			if(autoCar.KillCount>=67){
				IsGo = false;
			}
		}else if(PlayerPrefs.GetInt("Level")==21){
			if(autoCar.KillCount>=95){
				IsGo = false;
			}
		}else if(PlayerPrefs.GetInt("Level")==22){
			if(autoCar.KillCount>=97){
				IsGo = false;
			}
		}else if(PlayerPrefs.GetInt("Level")==23){
			if(autoCar.KillCount>=97){
				IsGo = false;
			}
		}else if(PlayerPrefs.GetInt("Level")==24){
			if(autoCar.KillCount>=98){
				IsGo = false;
			}
		}else if(PlayerPrefs.GetInt("Level")==25){
			if(autoCar.KillCount>=98){
				IsGo = false;
			}
		}else if(PlayerPrefs.GetInt("Level")==26){
			if(autoCar.KillCount>=110){
				IsGo = false;
			}
		}else if(PlayerPrefs.GetInt("Level")==27){
			if(autoCar.KillCount>=111){
				IsGo = false;
			}
		}else if(PlayerPrefs.GetInt("Level")==28){
			if(autoCar.KillCount>=115){
				IsGo = false;
			}
		}else if(PlayerPrefs.GetInt("Level")==29){
			if(autoCar.KillCount>=120){
				IsGo = false;
			}
		}
	
		yield return new WaitForSeconds(1.0f);
		if(IsGo == true){
			gameObject.GetComponent<Animation>().Play("run");
			FIRE_COUNT =0;
			// Integer Random.Range excludes its upper bound, so x falls from -5 to 5 and the spawn
			// sits 0 to 9 units behind the target along z.
			float ran1 = Random.Range(-5, 6);
			float ran2 = Random.Range(0, 10);	
			Vector3 tempPOS = new Vector3(ran1, -3.908f,  PLAYER.transform.position.z -ran2);
	        transform.position = tempPOS;
			MoveSpeed = 5;
			AnimCount = 0;
			if(PlayerPrefs.GetInt("ForestJeep_GUN")==2){
				MYBLOOD =5;
			}else{
				MYBLOOD=5;
			}
		}
	}	
	
	
	IEnumerator StartFirst(){
		yield return new WaitForSeconds(5.0f);
		gameObject.GetComponent<Animation>().Play("run");
		float ran1 = Random.Range(-5, 6);
		float ran2 = Random.Range(0, 10); 
		
		Vector3 tempPOS = new Vector3(ran1, -3.908f,  PLAYER.transform.position.z -ran2);
        transform.position = tempPOS;
		MoveSpeed = 5;
		AnimCount = 0;
	}	
	
	void AttackAnim(){
		Vector3 dist = PLAYER.transform.position - transform.position;
		float distance = dist.sqrMagnitude;
		// A squared distance under 2.5 means within about 1.58 units, including any height
		// difference.
		if(distance < 2.5f && AnimCount ==0){
			AnimCount =1;
			gameObject.GetComponent<Animation>().Play("attack");
			// The attack clip plays at 1.5 times its normal speed.
			gameObject.GetComponent<Animation>()["attack"].speed = 1.5f; 
		}
	}
	
	IEnumerator RunFast(){
		yield return new WaitForSeconds(3.0f);
		MoveSpeed = 5;
		AnimCount = 0;
	}
	
	IEnumerator HeroDemageEfect(){
		yield return new WaitForSeconds(0.1f);
	}
	
	void ChangePlayer(){
		// ran is 1 to 49 and the modulo checks run in order, so multiples of 5 go to Target1
		// first: 20 picks Target1, not Target2, and odd non-multiples such as 7 target the jeep.
		int ran = Random.Range(1, 50);
		if(ran % 5 == 0){
			PLAYER = GameObject.Find("/JEEP/Target1");
		}else if(ran % 4 == 0){
			PLAYER = GameObject.Find("/JEEP/Target2");
		}else if(ran % 3 == 0){
			PLAYER = GameObject.Find("/JEEP/Target3");
		}else if(ran % 2 == 0){
			PLAYER = GameObject.Find("/JEEP/Target4");
		}else{
			PLAYER = GameObject.Find("JEEP");
		}
	}
}
