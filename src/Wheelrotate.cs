using UnityEngine;
using UnityEngine.UI;

public class Wheelrotate : MonoBehaviour
{

	// Update is called once per frame
	void Update()
	{
		// 5 degrees per frame about x, tied to frame rate.
		this.transform.Rotate (5, 0, 0);


	}
}
