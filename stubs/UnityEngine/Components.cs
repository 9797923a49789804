// Stand-in for Unity 4's built-in components (not Unity itself): camera, renderers, animator,
// 2D colliders, particles, audio and GUI text, with only the members that the game calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		internal float orthographicSize = 5;
		float? fixedAspect;

		public static Camera main { get { return FindObjectOfType<Camera> (); } }

		public float aspect
		{
			get { return fixedAspect ?? (float)Screen.width / Screen.height; }
			set { fixedAspect = value; }
		}

		// Orthographic: the screen spans 2 * orthographicSize in height around the camera.
		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			Vector3 at = transform.position;
			return new Vector3 (at.x + (position.x / Screen.width * 2 - 1) * orthographicSize * aspect,
				at.y + (position.y / Screen.height * 2 - 1) * orthographicSize, at.z + position.z);
		}

		internal Vector3 WorldToScreenPoint (Vector3 position)
		{
			Vector3 at = transform.position;
			return new Vector3 (((position.x - at.x) / (orthographicSize * aspect) + 1) * Screen.width / 2,
				((position.y - at.y) / orthographicSize + 1) * Screen.height / 2, position.z - at.z);
		}
	}

	public struct Bounds
	{
		public Vector3 size;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;

		public virtual Bounds bounds { get { return new Bounds (); } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;

		public override Bounds bounds
		{
			get {
				Vector3 scale = transform.lossyScale;
				return sprite == null ? new Bounds () : new Bounds { size = new Vector3 (sprite.size.x * Math.Abs (scale.x), sprite.size.y * Math.Abs (scale.y), 0) };
			}
		}
	}

	// A blank sprite with a size.
	public class Sprite : Object
	{
		internal Vector2 size = new Vector2 (1, 1);
	}

	public class Animator : Behaviour
	{
		Dictionary<string, int> values = new Dictionary<string, int> ();
		public float speed = 1;

		public void SetInteger (string name, int value) { values [name] = value; }

		public int GetInteger (string name)
		{
			int value;
			return values.TryGetValue (name, out value) ? value : 0;
		}

		internal override Component Copy ()
		{
			Animator copy = (Animator)base.Copy ();
			copy.values = new Dictionary<string, int> (values);
			return copy;
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;

		// How far a point lies outside the shape in x and y; 0 inside.
		internal virtual float Distance (Vector3 point) { return 0; }

		internal virtual bool Overlaps (Collider2D other) { return other.Distance (transform.position) <= 0; }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2 (1, 1);

		Vector3 Half ()
		{
			Vector3 scale = transform.lossyScale;
			return new Vector3 (size.x * Math.Abs (scale.x) / 2, size.y * Math.Abs (scale.y) / 2, 0);
		}

		internal override float Distance (Vector3 point)
		{
			Vector3 half = Half (), at = transform.position;
			float dx = Math.Max (Math.Abs (point.x - at.x) - half.x, 0), dy = Math.Max (Math.Abs (point.y - at.y) - half.y, 0);
			return (float)Math.Sqrt (dx * dx + dy * dy);
		}

		internal override bool Overlaps (Collider2D other)
		{
			BoxCollider2D box = other as BoxCollider2D;
			if (box == null)
				return other.Overlaps (this);
			Vector3 a = transform.position, b = box.transform.position, ha = Half (), hb = box.Half ();
			return Math.Abs (a.x - b.x) <= ha.x + hb.x && Math.Abs (a.y - b.y) <= ha.y + hb.y;
		}
	}

	public class CircleCollider2D : Collider2D
	{
		internal float radius = 0.5f;

		float Radius ()
		{
			Vector3 scale = transform.lossyScale;
			return radius * Math.Max (Math.Abs (scale.x), Math.Abs (scale.y));
		}

		internal override float Distance (Vector3 point)
		{
			Vector3 at = transform.position;
			return Math.Max (Vector3.Distance (new Vector3 (point.x, point.y, 0), new Vector3 (at.x, at.y, 0)) - Radius (), 0);
		}

		internal override bool Overlaps (Collider2D other) { return other.Distance (transform.position) <= Radius (); }
	}

	// Plays on awake, as Unity's does by default; adding one adds its renderer.
	public class ParticleSystem : Component
	{
		internal bool playing = true;

		public void Play () { playing = true; }

		public void Stop () { playing = false; }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		internal bool playing;

		public void Play ()
		{
			playing = true;
			Player.played.Add (clip);
		}

		public void Stop () { playing = false; }

		public void Pause () { playing = false; }

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) { Player.played.Add (clip); }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
		public static bool pause;
	}

	public class GUIText : Behaviour
	{
		public string text;
		public int fontSize;
	}
}
