using UnityEngine;

public class BlobShadowController : MonoBehaviour 
{
	private Transform mTranform;

	// Use this for initialization
	void Start () 
	{
		mTranform = this.transform;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Requires a parent; the offset is along world up, so the car's tilt doesn't lift it.
		mTranform.position = mTranform.parent.position + (Vector3.up * 8.246965f);
		mTranform.rotation = Quaternion.LookRotation(-Vector3.up, mTranform.parent.forward);
	}
}
