/*
 * Aims and fires the player's mounted gun. Start reads the saved gun and runs SetGunToHero, which
 * shows an intro camera and character for five seconds. It then switches to the gameplay camera,
 * enables the selected gun and the fire button, and assigns HeroGun and MuzleObj. Update tilts the
 * gun from the device accelerometer. FireBuletStart and FireBuletStop start and stop the FireFire
 * loop, which spawns bullets, shells and muzzle flashes and kicks the gun through GunAnim.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class GunRotate : MonoBehaviour {
	public GameObject BulletPosition;
	public GameObject ShellPosition;
	
    public Material[] MuzleMaterials;

    private float nextMuzzleFlashTime;
    private Transform MuzleObj;
	private Vector3 CurentAngle;
	private int CURENT_GUN;
	private float LocalTempScale;
	private GameObject HeroGun; 
	public Camera AnimCam;
	public Camera Normalcam;
	public GameObject MainCharacter;
	public RawImage FireBT;
	float smooth = 5.0f;
    float TiltAngle_X = 40.0F;
	float TiltAngle_Y = -16.0F;
	void Start () {
		CURENT_GUN = PlayerPrefs.GetInt("ForestJeep_GUN");	
		Normalcam.enabled = false;
		AnimCam.enabled =true;
		StartCoroutine(SetGunToHero());
	}
	
	void Update (){
		// Device tilt maps to rotation: an acceleration.x of 0.5 gives a yaw of 180+20=200
		// degrees. Slerp with deltaTime*5 eases toward that angle instead of snapping to it.
		float tiltAround_X = (Input.acceleration.y * TiltAngle_Y);
        float tiltAround_Z = (Input.acceleration.x * TiltAngle_X);
        Quaternion rotation = Quaternion.Euler(tiltAround_X, 180+tiltAround_Z, 0);
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * smooth);
		// new GameObject() in FireFire leaves an empty object with Unity's default name on every
		// shot; this deletes one such object per frame.
		GameObject TempNull = GameObject.Find("New Game Object");
		if(TempNull){
			Destroy(TempNull);
		}
	}
	
	public void FireBuletStart(){
		if(PlayerPrefs.GetInt("ForestJeep_Sound") ==1){	
			if(CURENT_GUN ==0){
				LocalTempScale = 0.02f;
			}else if(CURENT_GUN ==1){
				LocalTempScale =0.02f;
			}
		}
		// Only guns 0 and 1 fire through this loop.
		if(CURENT_GUN ==0 || CURENT_GUN ==1 ){
			StartCoroutine("FireFire");
		}
	}
	
	public void FireBuletStop(){
		GameObject Sound;
		Sound = GameObject.Find("ForSound");
		BGSound Script = Sound.GetComponent<BGSound>();
		Script.MachineGunStop();
	 StopCoroutine("FireFire");
	}
		
	    /// <summary>
	    /// Runs until FireBuletStop stops it by name. The shot interval is 0.15 s for gun 0 and
	    /// 0.12 s for gun 1.
	    /// </summary>
	    IEnumerator FireFire() {
           float Delay = 0;
		   if(CURENT_GUN ==0){
		   	   Delay = 0.15f;
		   } else if(CURENT_GUN ==1){
		   	   Delay = 0.12f;
		   } else {
		   	   Delay =0.1f;
		   }
           while (true){
               GameObject newbulet = new GameObject();
               newbulet = Instantiate(Resources.Load("BULET") as GameObject, BulletPosition.transform.position, BulletPosition.transform.rotation);
               newbulet.GetComponent<Rigidbody>().AddForce(newbulet.transform.forward*800);
                GameObject MusicObj;
                MusicObj = GameObject.Find("ForSound");
		        BGSound SM = MusicObj.GetComponent<BGSound>();
		        SM.MachineGunPlay();
                Instantiate(Resources.Load("SHELL") as GameObject, ShellPosition.transform.position, ShellPosition.transform.rotation);
				Quaternion Rotation = Quaternion.Euler(90, 0, 0);
                GameObject newMuzzleFlash = Instantiate(Resources.Load("MUZLE") as GameObject, MuzleObj.position, Rotation);
                // The integer Random.Range overload returns 0 to Length-1, so the index is valid
                // for any non-empty array.
                int materialId = Mathf.RoundToInt(Random.Range(0, MuzleMaterials.Length));
                newMuzzleFlash.GetComponent<Renderer>().material = MuzleMaterials[materialId];
                if(CURENT_GUN !=2){
					StartCoroutine(GunAnim());
				}
               yield return new WaitForSeconds(Delay);
            }
        }
		
		IEnumerator SetGunToHero(){
			GameObject Gun1_GUn  =  GameObject.Find("/JEEP/Main Camera/Gun_1");
			Gun1_GUn.SetActive(false);
			GameObject Gun2_GUn  =  GameObject.Find("/JEEP/Main Camera/Gun_2");
			Gun2_GUn.SetActive(false);
			
			MainCharacter.SetActive(true);
			// The fire button stays disabled until HeroGun and MuzleObj are assigned below;
			// FireFire and GunAnim both dereference them.
			FireBT.enabled = false;
			yield return new WaitForSeconds(5.0f);
			if(CURENT_GUN ==0){
				Gun1_GUn.SetActive(true);
				HeroGun = Gun1_GUn;
				MuzleObj = transform.Find("/JEEP/Main Camera/Gun_1/MuzlePoint").transform;
			} else if(CURENT_GUN ==1){
				Gun2_GUn.SetActive(true);
				HeroGun = Gun2_GUn;
				MuzleObj = transform.Find("/JEEP/Main Camera/Gun_2/MuzlePoint").transform;
			}
			MainCharacter.SetActive(false);
			Normalcam.enabled = true;
		    AnimCam.enabled =false;
		    FireBT.enabled = true;
		}
		
		IEnumerator GunAnim(){
			float XX = 0;
			float ZZ = 0;
			if(CURENT_GUN ==0 || CURENT_GUN == 1){
				XX = 1 ;
			    ZZ = 0;
			} else if(CURENT_GUN == 2){
				XX = 0 ;
			    ZZ = 1;
			}
			// Each shot tilts the gun one degree and restores it 0.05 s later, as recoil.
			HeroGun.transform.Rotate(-XX, 0, -ZZ); 
			yield return new WaitForSeconds(0.05f);
			HeroGun.transform.Rotate(XX, 0, ZZ);
		}
}
