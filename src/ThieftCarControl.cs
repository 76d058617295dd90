/*
 * Moves its object forward along its own z axis at 7 units per second, using frame time.
 */
using UnityEngine;

public class ThieftCarControl : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		gameObject.transform.Translate(Vector3.forward * Time.deltaTime * 7f);
	}
}
