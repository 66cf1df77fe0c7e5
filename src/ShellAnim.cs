/*
 * Animates a short-lived object that tumbles every frame while a coroutine nudges it left,
 * slightly up and then down in seven steps about 0.02 s apart, after which it destroys itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ShellAnim : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{

		// Started by name, so it can also be stopped by name.
		StartCoroutine ("MoveAnim");	

	}

	// Update is called once per frame
	void Update()
	{
		// Rotates 20 degrees on each axis per frame, so the spin rate depends on frame rate.
		this.transform.Rotate (20.0f, 20.0f, 20.0f);

	}

	IEnumerator MoveAnim()
	{

		// Pause between steps; each wait resumes on a frame, so the whole move takes at least 0.14
		// s.
		float TempDelay = 0.02f;

		Vector3 MyPos = transform.position;
		Vector3 Des1 = new Vector3(transform.position.x - 0.05f, transform.position.y , transform.position.z);
		// Each step moves only a fraction Time.deltaTime times 10 of its offset: at 60 fps that is
		// about 0.17, so this step shifts x by about 0.008; Lerp clamps the fraction at 1 once a
		// frame lasts 0.1 s or longer.
		transform.position = Vector3.Lerp(MyPos, Des1, Time.deltaTime * 10f);
		yield return new WaitForSeconds(TempDelay);

		MyPos = transform.position;
		Des1 = new Vector3(transform.position.x - 0.5f, transform.position.y + 0.05f , transform.position.z);
		transform.position = Vector3.Lerp(MyPos, Des1, Time.deltaTime * 10f);
		yield return new WaitForSeconds(TempDelay);

		MyPos = transform.position;
		Des1 = new Vector3(transform.position.x - 0.5f, transform.position.y , transform.position.z);
		transform.position = Vector3.Lerp(MyPos, Des1, Time.deltaTime * 10f);
		yield return new WaitForSeconds(TempDelay);

		MyPos = transform.position;
		Des1 = new Vector3(transform.position.x - 0.5f, transform.position.y , transform.position.z);
		transform.position = Vector3.Lerp(MyPos, Des1, Time.deltaTime * 10f);
		yield return new WaitForSeconds(TempDelay);

		MyPos = transform.position;
		// The last three steps each lower y by a fraction of 0.05.
		Des1 = new Vector3(transform.position.x , transform.position.y - 0.05f, transform.position.z);
		transform.position = Vector3.Lerp(MyPos, Des1, Time.deltaTime * 10f);
		yield return new WaitForSeconds(TempDelay);

		MyPos = transform.position;
		Des1 = new Vector3(transform.position.x , transform.position.y - 0.05f , transform.position.z);
		transform.position = Vector3.Lerp(MyPos, Des1, Time.deltaTime * 10f);
		yield return new WaitForSeconds(TempDelay);

		MyPos = transform.position;
		Des1 = new Vector3(transform.position.x , transform.position.y - 0.05f , transform.position.z);
		transform.position = Vector3.Lerp(MyPos, Des1, Time.deltaTime * 10f);
		yield return new WaitForSeconds(TempDelay);
		// Removes the object once the final step's wait ends.
		Destroy (gameObject);

	}

}
