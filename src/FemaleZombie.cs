/*
 * Controls a smaller enemy that runs at a chosen point on the jeep, dies to bullets or a laser,
 * and can come back near that point. Start picks the target and begins StartFirst, which after
 * five seconds positions the enemy and gives it speed 4; before that, Update only turns it in
 * place. Each frame Update steps it toward the target and checks AttackAnim. The trigger callbacks
 * lower health, slow the enemy on contact with the player, or send it off the play area. LiveAgain
 * then compares the jeep's KillCount with a limit for levels 5 to 29 to decide whether it returns.
 */
using UnityEngine;
using System.Collections;

public class FemaleZombie : MonoBehaviour 
{
    /// <summary>
    /// Point being chased. It is read every frame and at respawn, so ChangePlayer must have found
    /// an object before Update runs.
    /// </summary>
    GameObject PLAYER = null;
    /// <summary>
    /// 0 before the first placement and while dead, 4 when chasing, 1.5 for three seconds after
    /// touching the player.
    /// </summary>
    float MoveSpeed = 0;
    /// <summary>
    /// 1 once the attack animation has played; RunFast, StartFirst and LiveAgain set it back to 0.
    /// </summary>
    int AnimCount = 0;
    /// <summary>
    /// Bullet hits left: 1 when the stored ForestJeep_GUN value is 2, otherwise 3, both here and on
    /// respawn.
    /// </summary>
    int MYBLOOD = 0; 
    bool IsLook = true;
    Vector3 direction = new Vector3();
    /// <summary>
    /// Set to 1 by a laser kill, so more laser contacts in the same life do nothing; LiveAgain
    /// clears it.
    /// </summary>
    int FIRE_COUNT = 0;

	// Use this for initialization
	void  Start ()
    {
        if(PlayerPrefs.GetInt("ForestJeep_GUN") == 2)
        {
            MYBLOOD = 1;
        }
        else
        {
            MYBLOOD = 3;
        }
        ChangePlayer();
		StartCoroutine ("StartFirst");
        StartCoroutine("AttackAnim");
    }
    void Update()
    {
        if (IsLook == true)
        {
            Vector3 lookPosition = PLAYER.transform.position;
            // Flattening the look point to this object's height keeps the turn horizontal.
            lookPosition.y = transform.position.y;
            transform.LookAt(lookPosition);
        }

        Vector3 newPosition = new Vector3(PLAYER.transform.position.x, transform.position.y
            ,PLAYER.transform.position.z);
        // At speed 4 and a 0.02 s frame the step is 0.08 units. The target keeps the enemy's own
        // y, so movement stays level.
        transform.position = Vector3.MoveTowards(transform.position, newPosition, MoveSpeed * Time.deltaTime);
        AttackAnim();
    }
    void OnTriggerEnter(Collider coll) 
	{
        // With the weaker setting one bullet kills (1 to 0); otherwise the third bullet does.
        // Bullet hits have no latch, so each contact counts.
        if (coll.gameObject.tag == "BULLET")
        {
            MYBLOOD--;
            if (MYBLOOD <= 0)
            {
                // Zeroing speed and stopping RunFast keeps the parked enemy still until LiveAgain
                // moves it.
                MoveSpeed = 0;
                StopCoroutine("RunFast");
                // The dead model stays at the death spot while this object jumps to (100, 0, 0). A
                // bullet death counts on girlZombie but plays no sound, unlike the laser branch.
                Instantiate(Resources.Load("FemaleZombieDead") as GameObject,
                transform.position, transform.rotation);
                transform.position = new Vector3(100, 0, 0);
                StartCoroutine("LiveAgain");
                ChangePlayer();
                GameObject JEEP = GameObject.Find("JEEP");
                AutoCar autoCar = JEEP.GetComponent<AutoCar>();
                autoCar.girlZombie++;
            }
        }
        if (coll.gameObject.tag == "Player")
        {
            StartCoroutine(HeroDemageEfect());            
            // Touching the player slows the enemy to 1.5 and costs the jeep 5 health; RunFast
            // brings speed back to 4 after three seconds.
            MoveSpeed = 1.5f;
            gameObject.GetComponent<Animation>().Play("run");
            StartCoroutine("RunFast");
            GameObject Player = GameObject.Find("JEEP");
            AutoCar hp = Player.GetComponent<AutoCar>();
            hp.MYBLOOD -= 5f;
            GameObject ForSound = GameObject.Find("ForSound");
            BGSound forSound = ForSound.GetComponent<BGSound>();
            forSound.PlayerHitPlay();
        }
        if (coll.gameObject.tag == "LAZER")
        {
            if (FIRE_COUNT == 0)
            {
                FIRE_COUNT = 1;
                MoveSpeed = 0;
                StopCoroutine("RunFast");
                // This branch spawns the ZombieDead prefab and an AAG effect, then parks the enemy
                // at the origin rather than at (100, 0, 0).
                Instantiate(Resources.Load("ZombieDead") as GameObject,
                         transform.position, transform.rotation);

                Instantiate(Resources.Load("AAG") as GameObject,
                          transform.position, Quaternion.identity);

                transform.position = new Vector3(0, 0, 0);
                StartCoroutine("LiveAgain");
                ChangePlayer();
                GameObject JEEP = GameObject.Find("JEEP");
                AutoCar autoCar = JEEP.GetComponent<AutoCar>();
                autoCar.girlZombie++;
                GameObject ForSound = GameObject.Find("ForSound");
                BGSound forSound = ForSound.GetComponent<BGSound>();
                forSound.ZombieHitPlay();
            }            
        }
    }
    /// <summary>
    /// Called on each physics step of contact. It restarts the slowdown and adds another RunFast,
    /// but does not reduce health.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            StartCoroutine(HeroDemageEfect());
            MoveSpeed = 1.5f;
            gameObject.GetComponent<Animation>().Play("run");
            StartCoroutine("RunFast");
        }
    }
    /// <summary>
    /// Runs after each death. For levels 5 to 29 it checks the jeep's KillCount against that
    /// level's limit before the one-second wait; at or above the limit the enemy stays parked. For
    /// instance, level 6 with KillCount 53 stops it, while 52 lets it return. Levels outside the
    /// list always respawn.
    /// </summary>
    IEnumerator LiveAgain()
    {        
        bool IsGo = true;
        GameObject JEEP = GameObject.Find("JEEP");
        AutoCar autoCar = JEEP.GetComponent<AutoCar>();
        if (PlayerPrefs.GetInt("Level") == 5)
        {
            if (autoCar.KillCount >= 40)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 6)
        {
            if (autoCar.KillCount >= 53)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 7)
        {
            if (autoCar.KillCount >= 53)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 8)
        {
            if (autoCar.KillCount >= 53)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 9)
        {
            if (autoCar.KillCount >= 54)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 10)
        {
            if (autoCar.KillCount >= 54)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 11)
        {
            if (autoCar.KillCount >= 55)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 12)
        {
            if (autoCar.KillCount >= 67)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 13)
        {
            if (autoCar.KillCount >= 67)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 14)
        {
            if (autoCar.KillCount >= 67)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 15)
        {
            if (autoCar.KillCount >= 69)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 16)
        {
            if (autoCar.KillCount >= 69)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 17)
        {
            if (autoCar.KillCount >= 82)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 18)
        {
            if (autoCar.KillCount >= 83)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 19)
        {
            if (autoCar.KillCount >= 83)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 20)
        {
            if (autoCar.KillCount >= 95)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 21)
        {
            if (autoCar.KillCount >= 95)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 22)
        {
            if (autoCar.KillCount >= 97)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 23)
        {
            if (autoCar.KillCount >= 97)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 24)
        {
            if (autoCar.KillCount >= 98)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 25)
        {
            if (autoCar.KillCount >= 98)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 26)
        {
            if (autoCar.KillCount >= 110)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 27)
        {
            if (autoCar.KillCount >= 111)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 28)
        {
            if (autoCar.KillCount >= 115)
            {
                IsGo = false;
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 29)
        {
            if (autoCar.KillCount >= 120)
            {
                IsGo = false;
            }
        }
        yield return new WaitForSeconds(1f);
        if (IsGo == true)
        {
            gameObject.GetComponent<Animation>().Play("run");
            FIRE_COUNT = 0;
            // Positions the enemy as StartFirst does: x from -5 to 5, z from 0 to 9 below the
            // target's z, height fixed at -3.908; e.g. ran1 = -3 and ran2 = 7 with target z 12
            // gives (-3, -3.908, 5).
            int ran1 = UnityEngine.Random.Range(-5, 6);
            int ran2 = UnityEngine.Random.Range(0, 10);
            Vector3 tempPOS = new Vector3(ran1, -3.908f, PLAYER.transform.position.z - ran2);
            transform.position = tempPOS;
            MoveSpeed = 4;
            AnimCount = 0;
            // Health is restored with the same gun rule as in Start.
            if (PlayerPrefs.GetInt("ForestJeep_GUN") == 2)
            {
                MYBLOOD = 1;
            }
            else
            {
                MYBLOOD = 3;
            }
        }
        
    }
    /// <summary>
    /// Started once by Start; the five-second delay holds the enemy still before its first chase.
    /// </summary>
    IEnumerator StartFirst()
    {
        yield return new WaitForSeconds(5f);
        gameObject.GetComponent<Animation>().Play("run");
        int ran1 = UnityEngine.Random.Range(-5, 6);
        int ran2 = UnityEngine.Random.Range(0, 10);
        Vector3 tempPOS = new Vector3(ran1, -3.908f, PLAYER.transform.position.z - ran2);
        transform.position = tempPOS;
        MoveSpeed = 4;
        AnimCount = 0;
    }
    /// <summary>
    /// A squared distance under 2.5, so within about 1.58 units including height, plays the attack
    /// once at default speed; AnimCount stops it replaying every frame.
    /// </summary>
    void AttackAnim()
    {
        Vector3 distance = PLAYER.transform.position - transform.position;
        float distSqrRunner = distance.sqrMagnitude;
        if (distSqrRunner < 2.5 && AnimCount == 0)
        {            
            AnimCount = 1;
            gameObject.GetComponent<Animation>().Play("attack");
        }
    }
    /// <summary>
    /// Started on each player contact; after three seconds it restores chase speed and allows
    /// another attack animation.
    /// </summary>
    IEnumerator RunFast()
    {
        yield return new WaitForSeconds(3f);
        MoveSpeed = 4;
        AnimCount = 0;
    }
    IEnumerator HeroDemageEfect()
    {        
        yield return new WaitForSeconds(0.1f);
    }
    void ChangePlayer()
    {
        // Draws 1 to 49 and takes the first divisor that matches, in the order 5, 4, 3, 2; e.g. 30
        // goes to Target1, 12 to Target2, 21 to Target3, 22 to Target4 and 11 to the jeep.
        int ran = UnityEngine.Random.Range(1, 50);
        if (ran % 5 == 0)
        {
            // The path form needs JEEP at the scene root with an active Target1 child; a null
            // result would break Update.
            PLAYER = GameObject.Find("/JEEP/Target1");
        }
        else if (ran % 4 == 0)
        {
            PLAYER = GameObject.Find("/JEEP/Target2");
        }
        else if (ran % 3 == 0)
        {
            PLAYER = GameObject.Find("/JEEP/Target3");
        }
        else if (ran % 2 == 0)
        {
            PLAYER = GameObject.Find("/JEEP/Target4");
        }
        else
        {
            PLAYER = GameObject.Find("JEEP");
        }
    }
}
