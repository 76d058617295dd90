/*
 * Tracks which named zones this object's collider is inside, through static flags that the area
 * controllers read every frame: entering a collider named AREA1 to AREA6 sets the matching flag
 * and leaving it clears it.
 */
using UnityEngine;

public class AreasControl : MonoBehaviour {
	
	public static bool area1Active;
	public static bool area2Active;
	public static bool area3Active;
	public static bool area4Active;
	public static bool area5Active;
	public static bool area6Active;
	
	// Use this for initialization
	void Start () {
		// Start leaves the area 1 and 2 flags false; the area 3 to 6 flags are static and keep
		// whatever value they already held.
		area1Active = true;
		area2Active = true;
		area1Active = false;
		area2Active = false;
	}
	void Update () {
		
	}
	void OnTriggerEnter(Collider c)
	{

	// Each name is tested by its own exact match, so a collider with any other name changes
	// nothing.
	if(c.gameObject.name=="AREA1")
		{
			area1Active = true;
			Debug.Log("AREA1 ENTER");
		}
	if(c.gameObject.name=="AREA2")
		{
			area2Active = true;
			Debug.Log("AREA2 ENTER");
		}
	if(c.gameObject.name=="AREA3")
		{
			area3Active = true;
		}
	if(c.gameObject.name=="AREA4")
		{
			area4Active = true;
		}
	if(c.gameObject.name=="AREA5")
		{
			area5Active = true;
		}
	if(c.gameObject.name=="AREA6")
		{
			area6Active = true;
		}
	}
	
	void OnTriggerExit(Collider c)
	{
	if(c.gameObject.name=="AREA1")
		{
			area1Active = false;
			Debug.Log("AREA1 EXIT");
		}
	if(c.gameObject.name=="AREA2")
		{
			area2Active = false;
			Debug.Log("AREA2 EXIT");
		}
	if(c.gameObject.name=="AREA3")
		{
			area3Active = false;
		}
	if(c.gameObject.name=="AREA4")
		{
			area4Active = false;
		}
	if(c.gameObject.name=="AREA5")
		{
			area5Active = false;
		}
	if(c.gameObject.name=="AREA6")
		{
			area6Active = false;
		}
	}
}
