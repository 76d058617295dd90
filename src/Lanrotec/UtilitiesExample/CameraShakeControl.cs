/*
 * Shakes the camera once on a crash: m_Shake2 is armed at Start, and on the first frame that
 * MissionSystem.isCrashed is true the smoke object is switched on at the camera's position, the
 * required CameraShake component shakes, and the flag is cleared so that branch does not run
 * again.
 */
using UnityEngine;
using Lanrotec.Utilities;

namespace Lanrotec.UtilitiesExample
{
	[AddComponentMenu("")]
	[RequireComponent(typeof(CameraShake))]
	public class CameraShakeControl : MonoBehaviour
	{
		CameraShake m_Shake;
		
		bool m_ShakeGUI;
		
		bool m_Shake1;
		bool m_Shake2;
		
		bool m_MultiShake;
		public GameObject smoke;
		void Start()
		{
			m_Shake = GetComponent<CameraShake>();
			m_Shake2 = true;
		}
		
		void Update()
		{
			if(m_Shake1) 
			{
			m_ShakeGUI = false;
			m_Shake1 = false;
			m_Shake.Shake();
			}
			else
			{
				if(m_Shake2)
				{
				if(MissionSystem.isCrashed)
				{
					smoke.SetActive(true);
					smoke.transform.position = this.gameObject.transform.position;
				m_ShakeGUI = true;
				m_Shake2 = false;
				m_Shake.Shake();
					}
				}
			}

		}

	}
}
