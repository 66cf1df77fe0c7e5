using UnityEngine;

public class DestroyDeadObject : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Destroy is re-scheduled every frame, but the object is removed three seconds after the
        // first call, so the corpse always vanishes about three seconds after spawning.
        Destroy(gameObject, 3.0f);
	}
}
