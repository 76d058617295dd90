/*
 * Fills the settings menu labels from the language JSON resource named by the saved assetString.
 * It keeps the control, music and sound labels in step with their PlayerPrefs values. Start writes
 * the static texts and an initial control state. Update then rewrites the dynamic labels every
 * frame and parses the JSON text again for each label.
 */
using UnityEngine;

public class SettingsMenuControl : MonoBehaviour
{
	public UILabel lbl_control_static;

	public UILabel lbl_music_static;

	public UILabel lbl_sound_static;

	public UILabel lbl_control;

	public UILabel lbl_music;

	public UILabel lbl_sound;

	public UILabel lbl_back;

	public GameObject sprtControlAcc;

	public GameObject sprtControlWhell;

	private string assetString;

	private TextAsset txt;

	private void Start()
	{
		assetString = PlayerPrefs.GetString("assetString");
		// The resource name is the language saved by SplashLanguage. txt is kept so that Update
		// can parse it again.
		txt = (TextAsset)Resources.Load(assetString, typeof(TextAsset));
		// Prepending string.Empty turns the indexed JSON node into its string value.
		lbl_control_static.text = string.Empty + SimpleJSON.JSON.Parse(txt.text)["SettingsMenu"]["control_static"];
		lbl_music_static.text = string.Empty + SimpleJSON.JSON.Parse(txt.text)["SettingsMenu"]["music_static"];
		lbl_sound_static.text = string.Empty + SimpleJSON.JSON.Parse(txt.text)["SettingsMenu"]["sound_static"];
		lbl_back.text = string.Empty + SimpleJSON.JSON.Parse(txt.text)["General"]["back_static"];
		if (PlayerPrefs.GetInt("control") == 0)
		{
			sprtControlAcc.SetActive(true);
			sprtControlWhell.SetActive(false);
			lbl_control.text = string.Empty + SimpleJSON.JSON.Parse(txt.text)["SettingsMenu"]["control_dynamic_accelerometer"];
		}
		else
		{
			lbl_control.text = string.Empty + SimpleJSON.JSON.Parse(txt.text)["SettingsMenu"]["control_dynamic_wheel"];
			sprtControlAcc.SetActive(false);
			sprtControlWhell.SetActive(true);
		}
	}

	private void Update()
	{
		// In Update, a control value of 0 shows the wheel sprite and wheel text, and any other
		// value shows the accelerometer ones.
		if (PlayerPrefs.GetInt("control") == 0)
		{
			lbl_control.text = string.Empty + SimpleJSON.JSON.Parse(txt.text)["SettingsMenu"]["control_dynamic_wheel"];
			sprtControlAcc.SetActive(false);
			sprtControlWhell.SetActive(true);
		}
		else
		{
			lbl_control.text = string.Empty + SimpleJSON.JSON.Parse(txt.text)["SettingsMenu"]["control_dynamic_accelerometer"];
			sprtControlAcc.SetActive(true);
			sprtControlWhell.SetActive(false);
		}
		// A value of 0 shows the on text and any other value the off text. The buttons write 1
		// when they mute.
		if (PlayerPrefs.GetInt("music") == 0)
		{
			lbl_music.text = string.Empty + SimpleJSON.JSON.Parse(txt.text)["SettingsMenu"]["music_dynamic_on"];
		}
		else
		{
			lbl_music.text = string.Empty + SimpleJSON.JSON.Parse(txt.text)["SettingsMenu"]["music_dynamic_off"];
		}
		if (PlayerPrefs.GetInt("sound") == 0)
		{
			lbl_sound.text = string.Empty + SimpleJSON.JSON.Parse(txt.text)["SettingsMenu"]["sound_dynamic_on"];
		}
		else
		{
			lbl_sound.text = string.Empty + SimpleJSON.JSON.Parse(txt.text)["SettingsMenu"]["sound_dynamic_off"];
		}
	}
}
