using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Orbits the jeep at 40 degrees per second while keeping it in view.
/// </summary>
public class StartAnimCam : MonoBehaviour
{
	private GameObject Target;

	// Use this for initialization
	void Start()
	{
		Target = GameObject.Find ("JEEP");
	}

	// Update is called once per frame
	void Update()
	{

		// Orbiting stops while the jeep is inactive.
		if (Target.activeSelf)
		{
			transform.RotateAround (Target.transform.position, Vector3.up, 40 * Time.deltaTime);
			transform.LookAt (Target.transform);
		}

	}
}
