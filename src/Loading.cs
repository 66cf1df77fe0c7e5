using UnityEngine;

public class Loading : MonoBehaviour {

	// Use this for initialization
	void Start () {

		Application.LoadLevel("Main");

	}



}
