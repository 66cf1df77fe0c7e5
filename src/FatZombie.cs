/*
 * Drives one large enemy that chases a randomly chosen point on the jeep, takes hits from bullets
 * and lasers, and respawns near that point after dying. Start picks the chase target, and
 * StartFirst places the enemy and sets its speed after five seconds. Until then MoveSpeed is 0, so
 * Update turns the enemy but does not move it. Update steps it toward the target each frame and
 * calls AttackAnim, while the trigger callbacks change speed and health and start the respawn. A
 * dead enemy is parked off the play area, and LiveAgain uses the level and the jeep's KillCount to
 * decide whether it comes back.
 */
using UnityEngine;
using System.Collections;

public class FatZombie : MonoBehaviour 
{
    /// <summary>
    /// Chase target chosen by ChangePlayer. Update, AttackAnim and the respawn code all dereference
    /// it, so it must be set before the first frame.
    /// </summary>
    GameObject PLAYER = null;
    /// <summary>
    /// Units per second toward the target: 0 while waiting or dead, 5 while chasing, 2 for three
    /// seconds after touching the player.
    /// </summary>
    float MoveSpeed = 0;
    /// <summary>
    /// Latch for the attack animation: 1 after it plays, reset to 0 by RunFast, StartFirst and
    /// LiveAgain so it can play again.
    /// </summary>
    int AnimCount = 0;
    /// <summary>
    /// Remaining bullet hits before death; set to 6 in Start and again on each respawn.
    /// </summary>
    int MYBLOOD = 0; 
    bool IsLook = true;
    Vector3 direction = new Vector3();
    /// <summary>
    /// Laser latch: set to 1 by a laser kill so further laser contacts are ignored until LiveAgain
    /// clears it on respawn.
    /// </summary>
    int FIRE_COUNT = 0;

	// Use this for initialization
	void  Start ()
    {
        if(PlayerPrefs.GetInt("ForestJeep_GUN") == 2)
        {
            MYBLOOD = 6;
        }
        else
        {
            MYBLOOD = 6;
        }
        // The target must be chosen here, before the first Update reads PLAYER.
        ChangePlayer();
		StartCoroutine ("StartFirst");
        StartCoroutine("AttackAnim");
    }
    void Update()
    {
        if (IsLook == true)
        {
            Vector3 lookPosition = PLAYER.transform.position;
            // Keeping the enemy's own height makes it turn only about the vertical axis instead of
            // tilting toward a higher target.
            lookPosition.y = transform.position.y;
            transform.LookAt(lookPosition);
        }

        Vector3 newPosition = new Vector3(PLAYER.transform.position.x, transform.position.y
            ,PLAYER.transform.position.z);
        // MoveTowards never overshoots, so the enemy stops on the target's x and z; at speed 5 and
        // a 0.02 s frame it advances 0.1 units.
        transform.position = Vector3.MoveTowards(transform.position, newPosition, MoveSpeed * Time.deltaTime);
        AttackAnim();
    }
    void OnTriggerEnter(Collider coll) 
	{
        // The three tag checks are separate ifs. Each bullet contact lowers health, because this
        // branch has no latch like the laser branch.
        if (coll.gameObject.tag == "BULLET")
        {
            MYBLOOD--;
            if (MYBLOOD <= 0)
            {
                // On death the speed is zeroed and any pending RunFast is stopped, so it cannot
                // restart movement while the enemy is parked.
                MoveSpeed = 0;
                StopCoroutine("RunFast");
                // A separate dead model is left at the death spot while this object moves to (100,
                // 0, 0) and waits for LiveAgain to place it again.
                Instantiate(Resources.Load("fatzombiedead") as GameObject,
                transform.position, transform.rotation);
                transform.position = new Vector3(100, 0, 0);
                StartCoroutine("LiveAgain");
                // A new target is drawn now, so the next life may chase another point on the jeep.
                ChangePlayer();
                GameObject JEEP = GameObject.Find("JEEP");
                AutoCar autoCar = JEEP.GetComponent<AutoCar>();
                autoCar.FatZombie++;
                GameObject ForSound = GameObject.Find("ForSound");
                BGSound forSound = ForSound.GetComponent<BGSound>();
                forSound.ZombieHitPlay();
            }
        }
        if (coll.gameObject.tag == "Player")
        {
            StartCoroutine(HeroDemageEfect());            
            // Contact slows the enemy to 2; RunFast restores speed 5 and re-arms the attack
            // animation three seconds later.
            MoveSpeed = 2;
            gameObject.GetComponent<Animation>().Play("run");
            StartCoroutine("RunFast");
            GameObject Player = GameObject.Find("JEEP");
            AutoCar hp = Player.GetComponent<AutoCar>();
            // Damage of 5 is applied only on entering the trigger, not while staying in it.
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
                Instantiate(Resources.Load("fatzombiedead") as GameObject,
                         transform.position, transform.rotation);

                Instantiate(Resources.Load("AAG") as GameObject,
                          transform.position, Quaternion.identity);

                // Unlike the bullet death, a laser death parks the enemy at the origin.
                transform.position = new Vector3(0, 0, 0);
                StartCoroutine("LiveAgain");
                ChangePlayer();
                GameObject JEEP = GameObject.Find("JEEP");
                AutoCar autoCar = JEEP.GetComponent<AutoCar>();
                autoCar.FatZombie++;
                GameObject ForSound = GameObject.Find("ForSound");
                BGSound forSound = ForSound.GetComponent<BGSound>();
                forSound.ZombieHitPlay();
            }            
        }
    }
    /// <summary>
    /// Runs on each physics step while touching the player and starts another RunFast every time,
    /// so several can be pending. The first one to finish restores speed 5, and the next call here
    /// drops it back to 2. No damage is dealt here.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            StartCoroutine(HeroDemageEfect());
            MoveSpeed = 2;
            gameObject.GetComponent<Animation>().Play("run");
            StartCoroutine("RunFast");
        }
    }
    /// <summary>
    /// Decides whether the enemy returns. For levels 11 to 29 the jeep's KillCount is compared with
    /// a per-level limit, and reaching that limit keeps the enemy parked for good; for example, on
    /// level 20 with KillCount 95, IsGo becomes false. Any level not listed always respawns. The
    /// check happens before the one-second wait, so kills during the wait do not change the result.
    /// </summary>
    IEnumerator LiveAgain()
    {
        bool IsGo = true;
        GameObject JEEP = GameObject.Find("JEEP");
        AutoCar autoCar = JEEP.GetComponent<AutoCar>();
        if (PlayerPrefs.GetInt("Level") == 11)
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
            // Clearing the latch lets the next laser hit kill again.
            FIRE_COUNT = 0;
            // ran1 is an integer from -5 to 5 and ran2 from 0 to 9, so the enemy appears at a z 0
            // to 9 less than the target's, at a fixed height of -3.908; e.g. ran1 = 2 and ran2 = 4
            // with target z 30 gives (2, -3.908, 26).
            int ran1 = UnityEngine.Random.Range(-5, 6);
            int ran2 = UnityEngine.Random.Range(0, 10);
            Vector3 tempPOS = new Vector3(ran1, -3.908f, PLAYER.transform.position.z - ran2);
            transform.position = tempPOS;
            MoveSpeed = 5;
            AnimCount = 0;
            if (PlayerPrefs.GetInt("ForestJeep_GUN") == 2)
            {
                MYBLOOD = 6;
            }
            else
            {
                MYBLOOD = 6;
            }
        }        
    }
    /// <summary>
    /// Runs once from Start: after five seconds it places the enemy the same way a respawn does and
    /// sets the speed, which starts it moving.
    /// </summary>
    IEnumerator StartFirst()
    {
        yield return new WaitForSeconds(5f);
        gameObject.GetComponent<Animation>().Play("run");
        int ran1 = UnityEngine.Random.Range(-5, 6);
        int ran2 = UnityEngine.Random.Range(0, 10);
        Vector3 tempPOS = new Vector3(ran1, -3.908f, PLAYER.transform.position.z - ran2);
        transform.position = tempPOS;
        MoveSpeed = 5;
        AnimCount = 0;
    }
    /// <summary>
    /// Called every frame from Update. The squared distance includes height; below 2.5 (about 1.58
    /// units) the attack plays once at 1.5x speed, and AnimCount then blocks replays until a reset.
    /// </summary>
    void AttackAnim()
    {
        Vector3 distance = PLAYER.transform.position - transform.position;
        float distSqrRunner = distance.sqrMagnitude;
        if (distSqrRunner < 2.5 && AnimCount == 0)
        {            
            AnimCount = 1;
            gameObject.GetComponent<Animation>().Play("attack");
            gameObject.GetComponent<Animation>()["attack"].speed = 1.5f;
        }
    }
    IEnumerator RunFast()
    {
        yield return new WaitForSeconds(3f);
        MoveSpeed = 5;
        AnimCount = 0;
    }
    IEnumerator HeroDemageEfect()
    {        
        yield return new WaitForSeconds(0.1f);
    }
    void ChangePlayer()
    {
        // Random.Range with ints excludes the top value, giving 1 to 49, and the checks run in
        // order so the first divisor wins. For example, 20 picks Target1 even though 4 also
        // divides it, 8 picks Target2, 9 picks Target3 and 14 picks Target4. Odd numbers not
        // divisible by 3 or 5, such as 7, pick the jeep itself, which is 14 of the 49 values.
        int ran = UnityEngine.Random.Range(1, 50);
        if (ran % 5 == 0)
        {
            // The leading slash means JEEP must be a root object. Find returns null if the path is
            // missing or the object is inactive, and Update would then fail.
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
