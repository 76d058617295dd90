/*
 * Drives a car's light intensities on every physics step. Brake lights brighten while the
 * controller's brake key is held. Back lights brighten while the drivetrain is in gear 0. A UI
 * button cycles the front lights through three settings. Awake looks up the sibling controller,
 * the drivetrain and the button, and FixedUpdate reads them each step.
 */
using UnityEngine;

public class BrakeLights : MonoBehaviour {

	private float intensityValue = 4;
	[HideInInspector]
	public CarController carController;
	[HideInInspector]
	public Drivetrain driveTrain;
	public Light[] brakeLights;
	public Light[] backLights;
	public Light[] frontLights;
	private float startValue;
	private float startBackValue;
	private float intensityBackValue = 4;
	int lightMode = 0;
	Press frontLightButton;
	
	// Use this for initialization
	void Awake () {
		carController = transform.GetComponent("MobileCarController") as MobileCarController;
		driveTrain = transform.GetComponent("Drivetrain") as Drivetrain;
		// startValue ends up as the intensity of the last brake light in the array, and both brake
		// ramps are measured from it.
		foreach(Light lightInFor in brakeLights)
			startValue = lightInFor.intensity;
		if(frontLightButton == null)
			frontLightButton = GameObject.Find("BtnFar").GetComponent<Press>();
	}
	
	void FixedUpdate () {
		// flareFadeSpeed is global RenderSettings state, so this changes every flare in the scene.
		if(driveTrain.GetKmh() > 5)
			RenderSettings.flareFadeSpeed = 5;
		else
			RenderSettings.flareFadeSpeed = 25;
		if(brakeLights != null)
		{
			if(carController.brakeKey)
			{
				if(intensityValue < startValue + 3)
				{
					// The intensity changes by 10 units per second. With a 0.02 s fixed step, each
					// call adds 0.2, so the +3 ceiling takes about 0.3 s to reach.
					intensityValue += Time.deltaTime / 0.1f;
					foreach(Light lightInFor in brakeLights)
						lightInFor.intensity = intensityValue;
				}
			}
			else
			{
				if(intensityValue > startValue)
				{
					intensityValue -= Time.deltaTime / 0.1f;
					foreach(Light lightInFor in brakeLights)
						lightInFor.intensity = intensityValue;
				}
			}
		}
		if(backLights != null)
		{
			if(driveTrain.gear == 0)
			{
				if(intensityBackValue < startBackValue + 3)
				{
					intensityBackValue += Time.deltaTime / 0.1f;
					foreach(Light lightInFor in backLights)
						lightInFor.intensity = intensityBackValue;
				}
			}
			else
			{
				if(intensityBackValue > startBackValue)
				{
					intensityBackValue -= Time.deltaTime / 0.1f;
					foreach(Light lightInFor in backLights)
						lightInFor.intensity = intensityBackValue;
				}
			}
		}
		if(frontLightButton != null && frontLightButton.isPress)
			UzunKisaFar();
	}
	
	public void UzunKisaFar()
	{
		// Clearing the flag here means one press advances the mode exactly once.
		frontLightButton.isPress = false;
		UISprite newFarSprite = frontLightButton.GetComponent<UISprite>();
		float lightRange = 0;
		// lightMode goes 1 (range 20), then 2 (range 80), then past 2 wraps to 0 (range 0,
		// intensity 0).
		lightMode++;
		if(lightMode == 1)
		{
			lightRange = 20;
			newFarSprite.spriteName = "farkisa";
		}
		if(lightMode == 2)
		{
			lightRange = 80;
			newFarSprite.spriteName = "faruzun";
		}
		if(lightMode > 2)
		{
			lightMode = 0;
			lightRange = 0;
			newFarSprite.spriteName = "farkapali";
		}
		foreach(Light lightInFor in frontLights)
		{
			lightInFor.range = lightRange;
			if(lightMode == 0)
				lightInFor.intensity = 0;
			else
				lightInFor.intensity = 2;
		}
	}
}
