/*
 * Drives one zombie that chases a randomly chosen point on the jeep, dies to bullets or a laser,
 * and respawns behind its target unless the level's kill quota has been reached. Start sets health
 * from the saved gun and picks a target. StartFirst places the zombie and gives it speed after
 * five seconds, so until then it only turns. Update steers it toward the target every frame and
 * latches the attack animation once it is close. The trigger handlers and coroutines share
 * MoveSpeed, MYBLOOD, AnimCount and FIRE_COUNT, and the coroutines restore these after hits and
 * deaths.
 */
using UnityEngine;
using System.Collections;

public class FemaleZombie1 : MonoBehaviour {
	private GameObject PLAYER;
	private float MoveSpeed;
	private bool IsLook = true;
	/// <summary>
	/// Latch for the attack animation: 0 lets AttackAnim play it, and 1 blocks repeats until
	/// StartFirst, RunFast or LiveAgain sets it back to 0.
	/// </summary>
	private int AnimCount; 
	private int MYBLOOD;
	private Vector3 direction;
	/// <summary>
	/// Set to 1 on the first LAZER hit, so further laser contacts are ignored until LiveAgain's
	/// respawn resets it to 0.
	/// </summary>
	private int FIRE_COUNT;
	void Start () {
		// With saved gun 2 one bullet kills; any other gun takes three hits.
		if(PlayerPrefs.GetInt("ForestJeep_GUN")==2){
			MYBLOOD =1;
		}else{
			MYBLOOD=3;
		}
		ChangePlayer();
		StartCoroutine("StartFirst");
		StartCoroutine("AttackAnim");
	}

	void Update () {
		if(IsLook == true){
			Vector3 targetPostition = PLAYER.transform.position;
			// Flattening the look target to the zombie's own height keeps it turning only around
			// the vertical axis.
			targetPostition.y = this.transform.position.y; 
			transform.LookAt( targetPostition );
		}
		
		Vector3 posPlay = new Vector3(PLAYER.transform.position.x, this.transform.position.y,  PLAYER.transform.position.z);
        // MoveSpeed starts at 0 and stays there until StartFirst runs, so for the first five
        // seconds the zombie turns but does not move.
        this.transform.position =Vector3.MoveTowards(transform.position,posPlay, MoveSpeed*Time.deltaTime);
		AttackAnim();	
	}
	
	void OnTriggerEnter(Collider coll){
		if(coll.gameObject.tag == "BULLET"){
			MYBLOOD = MYBLOOD-1;
			// On death it stops moving and cancels any pending RunFast so speed cannot come back.
			// It leaves a corpse prefab, parks at (100,0,0) out of play, schedules a respawn and
			// picks a new target.
			if(MYBLOOD<=0){
				MoveSpeed =0;
				StopCoroutine("RunFast");
				Instantiate(Resources.Load("FemaleZombieDead1") as GameObject, transform.position, transform.rotation);
				transform.position = new Vector3(100, 0, 0);
				StartCoroutine("LiveAgain");
				ChangePlayer();
			    GameObject JEEP = GameObject.Find("JEEP"); 
			    AutoCar autoCar = JEEP.GetComponent<AutoCar>();
			    autoCar.girlZombie = autoCar.girlZombie+1;
			}
		}
		
		// Contact with the player costs the jeep 5 health once per entry. The slowdown to 1.5
		// lasts until RunFast sets the speed back to 4 three seconds later.
		if(coll.gameObject.tag == "Player"){
			StartCoroutine(HeroDemageEfect());
			MoveSpeed = 1.5f;
			gameObject.GetComponent<Animation>().Play("run");
			
			StartCoroutine("RunFast");
			GameObject JEEP;
			JEEP = GameObject.Find("JEEP");
		    AutoCar autoCar = JEEP.GetComponent<AutoCar>();
		    autoCar.MYBLOOD=autoCar.MYBLOOD-5.0f;
		    
		    GameObject Sound;
			Sound = GameObject.Find("ForSound");
			BGSound Script = Sound.GetComponent<BGSound>();
			Script.PlayerHitPlay();
		}
		
		
		// A laser kills at once whatever the remaining health, and it parks the zombie at the
		// origin instead of (100,0,0).
		if(coll.gameObject.tag == "LAZER"){
			if(FIRE_COUNT ==0){
				FIRE_COUNT =1;
				MoveSpeed = 0;
				StopCoroutine("RunFast");
				Instantiate(Resources.Load("ZombieDead") as GameObject, transform.position, transform.rotation);
				Instantiate(Resources.Load("AAG") as GameObject, transform.position, Quaternion.identity);
				transform.position = new Vector3(0, 0, 0);
				StartCoroutine("LiveAgain");
				ChangePlayer();
			    GameObject JEEP;
			    JEEP = GameObject.Find("JEEP");
		        AutoCar autoCar = JEEP.GetComponent<AutoCar>();
		        autoCar.girlZombie = autoCar.girlZombie+1;
		        
		        GameObject Sound;
				Sound = GameObject.Find("ForSound");
				BGSound Script = Sound.GetComponent<BGSound>();
				Script.ZombieHitPlay();
			}
		}
		}
		
			/// <summary>
			/// While touching the player, the zombie is slowed again and RunFast is restarted each
			/// physics step. No further damage is applied here; damage happens only in
			/// OnTriggerEnter.
			/// </summary>
			void OnTriggerStay(Collider other){
		if(other.gameObject.tag == "Player"){
			StartCoroutine(HeroDemageEfect());
			MoveSpeed = 1.5f;
			gameObject.GetComponent<Animation>().Play("run");
			
			StartCoroutine("RunFast");
		}
		}
		
		
	/// <summary>
	/// KillCount is read at death time, before the one-second wait. On a listed level, reaching the
	/// threshold (for example 53 on level 7) leaves the zombie parked for good, while unlisted
	/// levels always respawn.
	/// </summary>
	IEnumerator LiveAgain(){
		bool IsGo = true;
		GameObject JEEP; JEEP = GameObject.Find("JEEP");
		AutoCar autoCar = JEEP.GetComponent<AutoCar>();
		if(PlayerPrefs.GetInt("Level")==7){
			if(autoCar.KillCount>=53){
				IsGo = false;
			}
		}else if(PlayerPrefs.GetInt("Level")==8){
			if(autoCar.KillCount>=53){
				IsGo = false;
			}
		}else if(PlayerPrefs.GetInt("Level")==9){
			if(autoCar.KillCount>=54){
				IsGo = false;
			}
		}else if(PlayerPrefs.GetInt("Level")==10){
			if(autoCar.KillCount>=54){
				IsGo = false;
			}
		}else if(PlayerPrefs.GetInt("Level")==11){
			if(autoCar.KillCount>=55){
				IsGo = false;
			}
		}else if(PlayerPrefs.GetInt("Level")==12){
			if(autoCar.KillCount>=67){
				IsGo = false;
			}
		}else if(PlayerPrefs.GetInt("Level")==13){
			if(autoCar.KillCount>=67){
				IsGo = false;
			}
		}else if(PlayerPrefs.GetInt("Level")==14){
			if(autoCar.KillCount>=67){
				IsGo = false;
			}
		}else if(PlayerPrefs.GetInt("Level")==15){
			if(autoCar.KillCount>=69){
				IsGo = false;
			}
		}else if(PlayerPrefs.GetInt("Level")==16){
			if(autoCar.KillCount>=69){
				IsGo = false;
			}
		}else if(PlayerPrefs.GetInt("Level")==17){
			if(autoCar.KillCount>=82){
				IsGo = false;
			}
		}else if(PlayerPrefs.GetInt("Level")==18){
			if(autoCar.KillCount>=83){
				IsGo = false;
			}
		}else if(PlayerPrefs.GetInt("Level")==19){
			if(autoCar.KillCount>=83){
				IsGo = false;
			}
		}else if(PlayerPrefs.GetInt("Level")==20){
			if(autoCar.KillCount>=95){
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
			// Integer Random.Range excludes its upper bound, so x runs from -5 to 5 and the spawn
			// sits 0 to 9 units behind the target along z.
			float ran1 = Random.Range(-5, 6);
			float ran2 = Random.Range(0, 10);	
			Vector3 tempPOS = new Vector3(ran1, -3.908f,  PLAYER.transform.position.z -ran2);
	        transform.position = tempPOS;
			MoveSpeed = 4;
			AnimCount = 0;
			if(PlayerPrefs.GetInt("ForestJeep_GUN")==2){
				MYBLOOD =1;
			}else{
				MYBLOOD=3;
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
		MoveSpeed = 4;
		AnimCount = 0;
	}	
	
	void AttackAnim(){
		Vector3 dist = PLAYER.transform.position - transform.position;
		float distance = dist.sqrMagnitude;
		// Using the squared distance avoids a square root. Under 2.5 means closer than about 1.58
		// units, and the vertical gap counts too.
		if(distance < 2.5f && AnimCount ==0){
			AnimCount =1;
			gameObject.GetComponent<Animation>().Play("attack");
		}
	}
	
	IEnumerator RunFast(){
		yield return new WaitForSeconds(3.0f);
		MoveSpeed = 4;
		AnimCount = 0;
	}
	
	IEnumerator HeroDemageEfect(){
		yield return new WaitForSeconds(0.1f);
	}
	
	void ChangePlayer(){
		// ran runs from 1 to 49 and the checks go in order. So 20 picks Target1 before the %4
		// test, 12 picks Target2, 9 picks Target3, 14 picks Target4, and odd values such as 7 pick
		// the jeep itself.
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
