using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's sounds, on the object "ForSound": the play-area music, the start-screen music, the
/// button click, the machine gun and the two hit sounds. Also opens the store pages.
/// </summary>
public class BGSound : MonoBehaviour {

	public AudioSource Playarea;
	public AudioSource StartBK;
	public AudioSource BTClick;
	public AudioSource MachineGun;
	public AudioSource ZombieHit;
	public AudioSource PlayerHit;

	public void PlayareaPlay()
	{
		Playarea.Play();
	}

	public void StartBKStop()
	{
		StartBK.Stop();
	}

	public void BTEffect()
	{
		BTClick.Play();
	}

	public void MachineGunPlay()
	{
		MachineGun.Play();
	}

	public void MachineGunStop()
	{
		MachineGun.Stop();
	}

	public void ZombieHitPlay()
	{
		ZombieHit.Play();
	}

	public void PlayerHitPlay()
	{
		PlayerHit.Play();
	}

	public void MoreGamesBT()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=DALNEMEX+GAMES");
	}

	public void RateUsBT()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
	}
}
