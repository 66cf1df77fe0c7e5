/*
 * Drives a level-select screen of thirty levels split across two animated panels. Start seeds
 * progress on first run, hides the banner ad, then reads the saved unlockLevel to hide lock images
 * and fill in earned stars for each unlocked level. Each Level_N button plays a click sound, saves
 * N under the Level key and, once N is within unlockLevel, loads the Loading scene. The arrow
 * buttons swap which panel is open and enable only the opposite arrow, while the back button
 * returns to Splash and asks the ads object for an interstitial.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ChooseLevel : MonoBehaviour {

	/// <summary>
	/// One lock image per level in level order; entry i covers level i+1, so the array needs at
	/// least as many entries as unlockLevel can reach.
	/// </summary>
	public RawImage[] locks;
	/// <summary>
	/// One star container per level, in the same order as locks; each container's child RawImages
	/// are its star slots.
	/// </summary>
	public Transform[] StarsC;
	/// <summary>
	/// Rebuilt for every level in setStars, so after Start it holds only the star slots of the last
	/// unlocked level.
	/// </summary>
	public List <Transform> StarPoints;
	/// <summary>
	/// Scratch array of the current container's transforms, overwritten for each level.
	/// </summary>
	private Transform[] Star_objs;
	/// <summary>
	/// Texture swapped onto a star slot once that star is earned.
	/// </summary>
	public Texture starT;
	/// <summary>
	/// panel1 holds levels 1 to 15 and panel2 levels 16 to 30, going by the clips played in RightBT
	/// and LeftBT.
	/// </summary>
	public Animation panel1,panel2;
	public Button right,left;
	void Start()
	{
	
		// The first panel is open at start, so only the right arrow responds.
		left.enabled = false;
		// PlayerPrefs returns 0 for a missing key, so this branch runs only on first launch;
		// writing 100 keeps it from resetting progress later, and it must run before the lock and
		// star passes that read unlockLevel.
		if(PlayerPrefs.GetInt("123456") == 0)
		{
			PlayerPrefs.SetInt("unlockLevel",1);
			PlayerPrefs.SetInt("123456",100);
		}
		// Needs an Ads object carrying this script in the scene, otherwise this throws and the
		// lock and star setup below never runs.
		GameObject ads = GameObject.Find("Ads");
		GoogleMobileAdsDemoScript script = ads.GetComponent<GoogleMobileAdsDemoScript>();
		script.HideBannerAds();
			setLockTexture();
			setStars();
	}

	void BTSoundObject()
	{
		GameObject BTClickSound = GameObject.Find("ForSound");
		BGSound script = BTClickSound.GetComponent<BGSound>();
		script.BTEffect();
	}

	void setLockTexture()
	{
		// Example: unlockLevel 4 hides locks[0] to locks[3], leaving level 5 onward locked.
		int level = PlayerPrefs.GetInt("unlockLevel");
		for(int i = 0; i < level; i++)
		{
			locks[i].enabled = false;
		}


	}

	void setStars()
	{
		int level = PlayerPrefs.GetInt("unlockLevel");
		
		for(int i = 0; i < level; i++)
		{ 
		 // GetComponentsInChildren includes StarsC[i] itself as the first entry, ahead of its
		 // children.
		 Star_objs = StarsC[i].GetComponentsInChildren<Transform>();
		 StarPoints = new List<Transform>();
			foreach(Transform point in Star_objs)
			{
				if(point != this.transform)
				{
					Star_objs = StarsC[i].GetComponentsInChildren<Transform>();
					StarPoints.Add(point);
				}
				
			}
			// Stars are stored per level, so level 3 reads StarScore3; an unset key gives 0 and no
			// star is filled.
			int score=  PlayerPrefs.GetInt("StarScore"+(i+1));
			// The offset of one skips the container's own transform, so a score of 2 fills entries
			// 1 and 2; the score must stay below the entry count or the index runs past the list.
			for(int s = 0; s < score; s++)
			{
				(StarPoints[s+1]).gameObject.GetComponent<RawImage>().texture = starT;

			}
		}
		
	}


	/// <summary>
	/// Plays the button click through the BGSound script on the ForSound object; every button
	/// handler calls this first, so that object must exist in the scene.
	/// </summary>
	public void FindSoundObj()
	{
		GameObject BTClickSound = GameObject.Find("ForSound");
		BGSound script = BTClickSound.GetComponent<BGSound>();
		script.BTEffect();
	}

	public void BackBT()
	{
		FindSoundObj();
		Application.LoadLevel("Splash");
		GameObject ads = GameObject.Find("Ads");
		GoogleMobileAdsDemoScript script = ads.GetComponent<GoogleMobileAdsDemoScript>();
		script.ShowIntersialGoogle();
	}

	/// <summary>
	/// No unlock check here, since Start guarantees unlockLevel is at least 1.
	/// </summary>
	public void Level_1()
	{
		FindSoundObj();
		// Saved before switching to Loading, which immediately loads Main.
		PlayerPrefs.SetInt("Level",1);
		Application.LoadLevel("Loading");




	}
	public void Level_2()
	{
		FindSoundObj();
		// Level is written even when the level stays locked; only the scene load is gated. Level_3
		// through Level_30 follow the same pattern with their own number.
		PlayerPrefs.SetInt("Level",2);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level >= 2)
			Application.LoadLevel("Loading");
	}
	public void Level_3()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",3);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level >= 3)
			Application.LoadLevel("Loading");
	}
	public void Level_4()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",4);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level >= 4)
			Application.LoadLevel("Loading");
	}
	public void Level_5()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",5);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level >= 5)
			Application.LoadLevel("Loading");
	}
	public void Level_6()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",6);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=6)
			Application.LoadLevel("Loading");
	}

	public void Level_7()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",7);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=7)
			Application.LoadLevel("Loading");
	}
	public void Level_8()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",8);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=8)
			Application.LoadLevel("Loading");
	}

	public void Level_9()
	{
		
		FindSoundObj();
		PlayerPrefs.SetInt("Level",9);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=9)
			Application.LoadLevel("Loading");
	}
	public void Level_10()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",10);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=10)
			Application.LoadLevel("Loading");
	}
	public void Level_11()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",11);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=11)
			Application.LoadLevel("Loading");
	}
	public void Level_12()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",12);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=12)
			Application.LoadLevel("Loading");
	}
	public void Level_13()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",13);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=13)
			Application.LoadLevel("Loading");
	}
	public void Level_14()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",14);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=14)
			Application.LoadLevel("Loading");
	}
	public void Level_15()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",15);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=15)
			Application.LoadLevel("Loading");
	}


	public void Level_16()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",16);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=16)
			Application.LoadLevel("Loading");
	}
	public void Level_17()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",17);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=17)
			Application.LoadLevel("Loading");
	}
	public void Level_18()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",18);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=18)
			Application.LoadLevel("Loading");
	}
	public void Level_19()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",19);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=19)
			Application.LoadLevel("Loading");
	}

	public void Level_20()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",20);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=20)
			Application.LoadLevel("Loading");
	}
	public void Level_21()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",21);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=21)
			Application.LoadLevel("Loading");
	}
	public void Level_22()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",22);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=22)
			Application.LoadLevel("Loading");
	}
	public void Level_23()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",23);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=23)
			Application.LoadLevel("Loading");
	}
	public void Level_24()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",24);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=24)
			Application.LoadLevel("Loading");
	}
	public void Level_25()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",25);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=25)
			Application.LoadLevel("Loading");
	}
	public void Level_26()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",26);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=26)
			Application.LoadLevel("Loading");
	}
	public void Level_27()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",27);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=27)
			Application.LoadLevel("Loading");
	}
	public void Level_28()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",28);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=28)
			Application.LoadLevel("Loading");
	}
	public void Level_29()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",29);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=29)
			Application.LoadLevel("Loading");
	}
	public void Level_30()
	{
		FindSoundObj();
		PlayerPrefs.SetInt("Level",30);
		int level = PlayerPrefs.GetInt("unlockLevel");
		if(level>=30)
			Application.LoadLevel("Loading");
	}
	public void MoreGames()
	{
		FindSoundObj();
		// Opens the store's developer page outside the game.
		Application.OpenURL("https://play.google.com/store/apps/developer?id=DALNEMEX+GAMES");

	}

	public void RightBT()
	{
		FindSoundObj();
		// Closes the first panel and opens the second, then flips the arrows so only left
		// responds; LeftBT mirrors this.
		panel1.Play("L1_15Close");
		panel2.Play("L16_30Open");
		right.enabled = false;
		left.enabled = true;
	}

	public void LeftBT()
	{
		FindSoundObj();
		panel1.Play("L1_15Open");
		panel2.Play("L16_30Close");
		right.enabled = true;
		left.enabled = false;
	}
}
