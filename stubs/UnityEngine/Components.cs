// Stand-in for the Unity engine: the built-in components that the game's scripts use. Nothing is
// drawn or played; each keeps what the scripts set, for the host and its tests to read.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Animator : Behaviour
	{
		Dictionary<string, int> values = new Dictionary<string, int>();

		public void SetInteger(string name, int value) { values[name] = value; }

		public int GetInteger(string name) { return values.GetValueOrDefault(name); }

		internal override Component Clone()
		{
			var copy = (Animator)base.Clone();
			copy.values = new Dictionary<string, int>(values);
			return copy;
		}
	}

	public sealed class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
	}

	public sealed class Material
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }

		public Vector2 GetTextureOffset(string name) { return offsets.GetValueOrDefault(name); }
	}

	public class Renderer : Component
	{
		public Material material { get; set; } = new Material();
	}

	public sealed class SpriteRenderer : Renderer
	{
		public bool flipY { get; set; }
	}

	public sealed class TextMesh : Component
	{
		public string text { get; set; }
	}

	public sealed class GUITexture : Behaviour
	{
		public Rect pixelInset { get; set; }
	}

	public sealed class GUIText : Behaviour
	{
		public string text { get; set; }
	}

	/// <summary>A box of its object's localScale, centred on its position plus center.</summary>
	public sealed class Collider : Component
	{
		public Vector3 center { get; set; }
	}

	/// <summary>Looks straight down: a screen point (x, y) is a ray down onto world (x, z).</summary>
	public sealed class Camera : Behaviour
	{
		public static Camera main
		{
			get { return Engine.objects.Find(o => o.activeSelf && o.GetComponent<Camera>() != null)?.GetComponent<Camera>(); }
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(new Vector3(position.x, 1000, position.y), new Vector3(0, -1, 0));
		}
	}
}
