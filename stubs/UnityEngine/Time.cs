// Stand-in for UnityEngine.Time: advanced only by PlayerLoop.Frame.
namespace UnityEngine
{
	public static class Time
	{
		static float scale = 1f;
		public static float deltaTime { get; private set; }
		public static float smoothDeltaTime { get; private set; }
		public static float time { get; private set; }
		public static float timeSinceLevelLoad { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static int frameCount { get; private set; }
		public static float timeScale { get { return scale; } set { scale = value; } }

		internal static void Advance(float dt)
		{
			deltaTime = dt * scale;
			smoothDeltaTime = frameCount == 0 ? deltaTime : smoothDeltaTime + (deltaTime - smoothDeltaTime) * 0.2f;
			time += deltaTime;
			timeSinceLevelLoad += deltaTime;
			realtimeSinceStartup += dt;
			frameCount++;
		}

		internal static void LevelLoaded() { timeSinceLevelLoad = 0f; }

		internal static void Reset()
		{
			deltaTime = smoothDeltaTime = time = timeSinceLevelLoad = realtimeSinceStartup = 0f;
			frameCount = 0;
			scale = 1f;
		}
	}
}
