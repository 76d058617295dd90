// Stand-in for Lanrotec's CameraShake: Shake() jitters its transform for a moment, then puts it back.
using UnityEngine;

namespace Lanrotec.Utilities
{
	public class CameraShake : MonoBehaviour
	{
		public float duration = 0.5f, amplitude = 0.2f;
		float left;
		Vector3 rest;

		public void Shake()
		{
			if (left <= 0f) rest = transform.localPosition;
			left = duration;
		}

		void LateUpdate()
		{
			if (left <= 0f) return;
			left -= Time.deltaTime;
			transform.localPosition = left <= 0f ? rest : rest + new Vector3(Random.Range(-amplitude, amplitude), Random.Range(-amplitude, amplitude), 0f);
		}
	}
}
