// Stand-in for the Unity engine: touches, ray casts, time, the screen and the application. What a
// device would give (touches, screen size, network) the host sets through Engine.
namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		public static int touchCount { get { return Engine.touches.Count; } }

		public static Touch GetTouch(int index) { return Engine.touches[index]; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
	}

	public static class Physics
	{
		/// <summary>Rays go straight down (Camera's): the highest active box under the origin is hit.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			foreach (var collider in Engine.Colliders())
			{
				var p = collider.transform.position + collider.center;
				var size = collider.transform.localScale;
				var top = p.y + System.Math.Abs(size.y) / 2;
				if (Engine.Within(ray.origin.x - p.x, size.x) && Engine.Within(ray.origin.z - p.z, size.z)
					&& (hitInfo.collider == null || top > hitInfo.point.y))
					hitInfo = new RaycastHit { collider = collider, point = new Vector3(ray.origin.x, top, ray.origin.z) };
			}
			return hitInfo.collider != null;
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return Engine.step; } }
		public static float time { get { return (float)Engine.clock; } }
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }
		public static int sleepTimeout { get; set; }

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static NetworkReachability internetReachability { get { return Engine.reachability; } }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.levelToLoad = name; }

		public static void Quit() { Engine.quit = true; }

		public static void OpenURL(string url) { Engine.openedURL = url; }
	}
}
