/*
 * Shows the chosen avatar in two main menu sprites and the stored money in a label. Start reads
 * the "avatar" and "totalMoney" preferences. Update then maps the static currentAvatarZ to a
 * sprite name every frame, so other code can change the avatar just by setting that field.
 */
using UnityEngine;

public class MainMenuAvatarControl : MonoBehaviour
{
		/// <summary>
		/// Static index of the avatar being shown; only 0 to 11 map to a sprite.
		/// </summary>
		public static int currentAvatarZ;
		public UISprite avatarImage;
		public UISprite avatarImageInSetting;
		public UILabel lblMoney;
	
		// Use this for initialization
		void Start ()
		{
				currentAvatarZ = PlayerPrefs.GetInt ("avatar");
				// The money label is set once in Start and does not follow later changes to
				// totalMoney.
				lblMoney.text = "" + PlayerPrefs.GetInt ("totalMoney").ToString ();
		}
	
		// Update is called once per frame
		void Update ()
		{ 
				// Index n selects the sprite "Avatar-" plus n+1; for example, 4 gives "Avatar-5".
				// Values outside 0 to 11 leave both sprites unchanged.
				if (currentAvatarZ == 0) {
						avatarImage.spriteName = "Avatar-1";
						avatarImageInSetting.spriteName = "Avatar-1";
				} else if (currentAvatarZ == 1) {
						avatarImage.spriteName = "Avatar-2";
						avatarImageInSetting.spriteName = "Avatar-2";
				} else if (currentAvatarZ == 2) {
						avatarImage.spriteName = "Avatar-3";
						avatarImageInSetting.spriteName = "Avatar-3";
				} else if (currentAvatarZ == 3) {
						avatarImage.spriteName = "Avatar-4";
						avatarImageInSetting.spriteName = "Avatar-4";
				} else if (currentAvatarZ == 4) {
						avatarImage.spriteName = "Avatar-5";	
						avatarImageInSetting.spriteName = "Avatar-5";	
				} else if (currentAvatarZ == 5) {
						avatarImage.spriteName = "Avatar-6";
						avatarImageInSetting.spriteName = "Avatar-6";
				} else if (currentAvatarZ == 6) {
						avatarImage.spriteName = "Avatar-7";
						avatarImageInSetting.spriteName = "Avatar-7";
				} else if (currentAvatarZ == 7) {
						avatarImage.spriteName = "Avatar-8";
						avatarImageInSetting.spriteName = "Avatar-8";
				} else if (currentAvatarZ == 8) {
						avatarImage.spriteName = "Avatar-9";
						avatarImageInSetting.spriteName = "Avatar-9";
				} else if (currentAvatarZ == 9) {
						avatarImage.spriteName = "Avatar-10";
						avatarImageInSetting.spriteName = "Avatar-10";
				} else if (currentAvatarZ == 10) {
						avatarImage.spriteName = "Avatar-11";
						avatarImageInSetting.spriteName = "Avatar-11";
				} else if (currentAvatarZ == 11) {
						avatarImage.spriteName = "Avatar-12";
						avatarImageInSetting.spriteName = "Avatar-12";
				}
		}
	
		void OnClick ()
		{
		}
}
