/*
 * Static math helpers for angles and smoothing: a sine table with one entry per whole degree
 * serves the fast sin and cos lookups, the Flow family eases a value toward a target by a weighted
 * average scaled by frame time, and the angular versions first shift the angles by full turns so
 * the easing goes the shorter way round. An H_math component's Awake must run before the lookups,
 * since it fills the table.
 */
using UnityEngine;

public class H_math : MonoBehaviour 
{
	static float[] sincostable = new float[360];
	public static float PI2 = 6.2831855f;
	public static float PI = 3.1415927f;

	public static void Limit (ref float Value, float min, float max)
	{
		if (Value < min)
			Value = min;
		else if (Value > max)
			Value = max;
	}

	// Expensive & Accurate
	public static float RADsin (float corner)
	{
		// The angle in degrees is cut to a whole number, so results step by degree. Example: -PI/2
		// gives -90, the C# remainder keeps the sign, the loop lifts it to 270, and the table
		// gives sin 270° = -1.
		float current_corner = corner / PI * 180.0f; // transform RAD to GRAD

		int index;
	
		index = (int)current_corner;
		index %= 360; // remove multiple full loops

		while ( index < 0)
			index+= 360;

		return sincostable[index];
	}
	// Expensive & Accurate
	public static float RADcos (float corner)
	{
		// Cosine is read as the sine 90 degrees further on, so 0 radians lands on index 90 and
		// returns 1.
		float current_corner = corner / PI * 180.0f + 90.0f; // transform RAD to GRAD

		int index;
	
		index = (int)current_corner;
		index %= 360; // remove multiple full loops
		while ( index < 0)
			index+= 360;

		return sincostable[index];
	}
	// Very Cheap & Very accurate
	public static float GRADsin (float corner)
	{
		int index;
	
		index = (int)corner;
		index %= 360; // remove multiple full loops
	
		while ( index < 0)
			index+= 360;

		return sincostable[index];
	}
	// Very Cheap & Very accurate
	public static float GRADcos (float corner)
	{
		int index;
	
		index = (int)(corner + 90);
		index %= 360; // remove multiple full loops
		while ( index < 0)
			index+= 360;
	
		return sincostable[index];
	}
	// Expensive & Accurate
	public static float FindDistance3D (Vector3 p1, Vector3 p2)
	{
		return Vector3.Distance(p1, p2);
	}
	// Expensive & Accurate
	public static float FindDistance2D (Vector2 p1, Vector2 p2)
	{
		return Vector2.Distance(p1, p2);
	}
	// Cheap & not Accurate
	public static float FindDistance3D_opt (Vector3 p1, Vector3 p2)
	{
		// Returns the squared distance with no square root, so it only ranks distances; points 3
		// apart give 9.
		float x = (p2.x - p1.x);
		x *=x;
		float y = (p2.y - p1.y);
		y *=y;
		float z = (p2.z - p1.z);
		z *=z;
		return (x + y + z);
	}
	// Cheap & not Accurate
	public static float FindDistance2D_opt (Vector2 p1, Vector2 p2)
	{
		float x = (p2.x - p1.x);
		x *=x;
		float y = (p2.y - p1.y);
		y *=y;
		return (x + y);
	}
	// Cheap & Accurate ( keep it twisted out )
	public static void RotPointInLocalSpace_optSinCos (ref float localX , ref float localY, float rot)
	{
		float localRotY = localX;
		float localRotX = localY;

		float sin = RADsin(rot);
		float cos = RADcos(rot);

		localX = localRotY * cos + localRotX * sin;
		localY = localRotX * cos  - localRotY * sin;
	}
	// Expensive & Accurate
	public static void RotPointInLocalSpace (ref float localX , ref float localY, float rot)
	{
		// Example: (1, 0) with rot PI/2 becomes (0, -1).
		float localRotY = localX;
		float localRotX = localY;

		float sin = Mathf.Sin(rot);
		float cos = Mathf.Cos(rot);

		localX = localRotY * cos + localRotX * sin;
		localY = localRotX * cos  - localRotY * sin;
	}
	// Correct answer, Use with caution!
	public static void AngularFlow_RAD(ref float who, float to, int mul, int div)
	{
		// remove multiple full loops and ensure value polarity
		for (; to < PI2; to += PI2);
		// After the for loop to is at least PI2 and who is brought to at most PI2; adding full
		// turns to who until it lies within PI below to makes Flow take the shorter direction.
		while (who > PI2)
			who -= PI2;

		while (to - who > PI) // NORMAL
		{
			who += PI2;
		}
		
		Flow(ref who, to, mul, div);
	}
	// Correct answer, Use with caution!
	public static void AngularFlow_GRAD(ref float who, float to, int mul, int div)
	{
		// remove multiple full loops and ensure value polarity
		for (; to < 360.0f; to += 360.0f);
		while (who > 360.0f)
			who -= 360.0f;
		
		// Example: who 10, to 350 makes to 710; who is raised to 370 then 730, and Flow moves it
		// down toward 710, turning 20 degrees back instead of 340 forward.
		while (to - who > 180) // NORMAL
		{
			who += 360;
		} 

		Flow(ref who, to, mul, div);
	}

	// Correct answer, Use with caution!
	public static float AngularInterpol_RAD_noTimeFactor (ref float who, float to, float noTimeFactor)
	{
		float difference = 0;
		// ensure positive polarity
		while (who < 0) {who += PI2;}
		while (who >= PI2) {who -= PI2;}
		while (to < 0) {to += PI2;}
		for (;to >= PI2;to -= PI2);

		// Of the plain difference and the two shifted by a full turn, the one smaller than PI in
		// size is the shortest signed turn to the target.
		float diff0 = - who + to;
		float diffA = to + PI2 - who;
		float diffB = to - PI2 - who;

		// Example: who 0.1, to 6.2: diff0 and diffA are too large, diffB is about -0.18, so with
		// step 0.05 the angle moves by -0.05.
		if (Mathf.Abs(diff0) < PI)
		{
			if (diff0 < 0) 
			{
				if (diff0 + noTimeFactor < 0) {difference = -noTimeFactor;}
				else difference = 0; 
			}
			else 
			{
				if (diff0 - noTimeFactor > 0) difference = noTimeFactor;
				else difference = 0; 
			}
		}
		else if (Mathf.Abs(diffA) < PI)
		{
			if (diffA < 0) 
			{
				if (diffA + noTimeFactor < 0) {difference = -noTimeFactor;}
				else difference = 0; 
			}
			else 
			{
				if (diffA - noTimeFactor > 0) difference = noTimeFactor;
				else difference = 0; 
			}
		}
		else if (Mathf.Abs(diffB) < PI)
		{
			if (diffB < 0) 
			{
				if (diffB + noTimeFactor < 0) {difference = -noTimeFactor;}
				else difference = 0; 
			}
			else 
			{
				if (diffB - noTimeFactor > 0) difference = noTimeFactor;
				else difference = 0; 
			}
		}
		// When the remaining turn fits within one step, or no difference is below PI, who snaps to
		// the target and 0 is returned.
		if (difference == 0)
			who = to;
		else
			who += difference;

		return difference;
	}

	// Correct answer, Use with caution!
	public static void AngularInterpol_RAD (ref float who, float to, float stepAutoTF)
	{
		// Same as the version above, except the step is scaled by frame time and nothing is
		// returned.
		stepAutoTF *= Time.deltaTime;
		float difference = 0;
		// ensure positive polarity
		while (who < 0) {who += PI2;}
		while (who >= PI2) {who -= PI2;}
		while (to < 0) {to += PI2;}
		for (;to >= PI2;to -= PI2);

		float diff0 = - who + to;
		float diffA = to + PI2 - who;
		float diffB = to - PI2 - who;

		if (Mathf.Abs(diff0) < PI)
		{
			if (diff0 < 0) 
			{
				if (diff0 + stepAutoTF < 0) {difference = -stepAutoTF;}
				else difference = 0; 
			}
			else 
			{
				if (diff0 - stepAutoTF > 0) difference = stepAutoTF;
				else difference = 0; 
			}
		}
		else if (Mathf.Abs(diffA) < PI)
		{
			if (diffA < 0) 
			{
				if (diffA + stepAutoTF < 0) {difference = -stepAutoTF;}
				else difference = 0; 
			}
			else 
			{
				if (diffA - stepAutoTF > 0) difference = stepAutoTF;
				else difference = 0; 
			}
		}
		else if (Mathf.Abs(diffB) < PI)
		{
			if (diffB < 0) 
			{
				if (diffB + stepAutoTF < 0) {difference = -stepAutoTF;}
				else difference = 0; 
			}
			else 
			{
				if (diffB - stepAutoTF > 0) difference = stepAutoTF;
				else difference = 0; 
			}
		}
		if (difference == 0)
			who = to;
		else
			who += difference;
	}
	// Cheap & Very Accurate
	public static void Flow (ref float who, float to, int mul, int div)
	{
		// Each step aims at (who·mul + to)/div, a weighted average when mul is one less than div.
		// Example: who 0, to 4, mul 3, div 4 aims at 1, and a 0.02 second frame moves who by 0.2.
		who = who + (((who * mul + to) / div - who) * Time.deltaTime * 10.0f);
	}
	// Cheap & Very Accurate
	public static void Flow (ref Vector3 who, Vector3 to, int mul, int div)
	{
		float delta = Time.deltaTime * 10.0f;
		who.x = who.x + (((who.x * mul + to.x) / div - who.x) * delta );
		who.y = who.y + (((who.y * mul + to.y) / div - who.y) * delta );
		who.z = who.z + (((who.z * mul + to.z) / div - who.z) * delta );

	}
	// Cheap & Very Accurate
	public static void Flow (ref Vector2 who, Vector2 to, int mul, int div)
	{
		float delta = Time.deltaTime * 10.0f;
		who.x = who.x + (((who.x * mul + to.x) / div - who.x) * delta );
		who.y = who.y + (((who.y * mul + to.y) / div - who.y) * delta );
	}
	// Cheap & Approximate
	public static void FlowNoTimeFactor (ref float who, float to, int mul, int div)
	{
		who = (who * mul + to) / div;
	}
	// Advanced Flow (Cheap & Very Accurate & Safecheck)
	public static void Fade (ref float who, float to, float StepAutoTF)
	{
		// Moves at a fixed rate per second and clamps at the target, so it never overshoots; 0
		// toward 1 at 2 per second over a 0.02 second frame gives 0.04.
		if (who < to)
		{
			who += (StepAutoTF * Time.deltaTime);
			if (who > to) who  = to;
		}
		else if (who > to)
		{
			who -= (StepAutoTF * Time.deltaTime);
			if (who < to) who  = to;
		} 
	}

	void Awake ()
	{
		// Entry i holds the sine of i degrees; the table is static, so one Awake serves every
		// caller.
		for (int i = 0;i < 360;i++)
		{
			sincostable[i] = Mathf.Sin(Mathf.Deg2Rad * i);
		}
	}

}
