/*
 * Slides a nurse sprite in horizontally, then a talk panel in vertically, by moving their anchor
 * offsets each frame until each reaches its end position.
 */
using UnityEngine;

public class LevelAnimHelperAnimationControl : MonoBehaviour
{

		public UISprite nurseSprite;
		public UISprite talkPanel;
		private float anchorNurseValue;
		private float anchorPanelValue;
		// Use this for initialization
		void Start ()
		{
				// The nurse moves at 550 units per second from 1120 to 1420, which takes about
				// 0.55 seconds, and keeps a width of 268. The panel only starts moving once the
				// nurse has stopped.
				anchorNurseValue = 1120f;
				anchorPanelValue = -1413;
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (anchorNurseValue < 1420) {
						anchorNurseValue += Time.deltaTime * 550;
						nurseSprite.leftAnchor.Set (-1, anchorNurseValue - 268f);
						nurseSprite.rightAnchor.Set (-1, anchorNurseValue);
				} else {
						anchorNurseValue = 1420;
						nurseSprite.leftAnchor.Set (-1, anchorNurseValue - 268f);
						nurseSprite.rightAnchor.Set (-1, anchorNurseValue);

						// The panel rises at 500 per second from -1413 to -1135, which takes about
						// 0.56 seconds. Its end value is clamped so it never overshoots.
						if (anchorPanelValue < -1135) {
								anchorPanelValue += Time.deltaTime * 500;
				
								talkPanel.bottomAnchor.Set (2, anchorPanelValue - 274f);
								talkPanel.topAnchor.Set (2, anchorPanelValue);
						} else {
								anchorPanelValue = -1135;
								talkPanel.bottomAnchor.Set (2, anchorPanelValue - 274f);
								talkPanel.topAnchor.Set (2, anchorPanelValue);
				
						}
				}
		}
}
