// Stand-in for the Unity engine (not Unity's code): the built-in components the game's scripts use.
// Nothing is rendered and no sound is played; each component holds what the scripts set and read.
// The 2D world is the screen in pixels: a camera ray starts at the pointer, and a 2D collider is a
// box centred on its object.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[AttributeUsage (AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	public class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5;

		/// <summary>
		/// The first enabled camera on an active object tagged "MainCamera".
		/// </summary>
		public static Camera main
		{
			get {
				foreach (GameObject go in GameObject.all) {
					Camera camera = go.GetComponent<Camera> ();
					if (go.tag == "MainCamera" && camera != null && camera.isActiveAndEnabled) return camera;
				}
				return null;
			}
		}

		public Ray ScreenPointToRay (Vector3 position)
		{
			return new Ray (new Vector3 (position.x, position.y, 0), new Vector3 (0, 0, 1));
		}
	}

	/// <summary>
	/// A screen texture placed at its object's position, in fractions of the screen, plus its inset
	/// in pixels.
	/// </summary>
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color = new Color (1, 1, 1, 1);

		public Rect GetScreenRect ()
		{
			Vector3 p = transform.position;
			return new Rect (p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
		public int fontSize;
	}

	public class GUIStyle
	{
	}

	public static class GUI
	{
		/// <summary>
		/// The text with this frame's typed characters added, cut to maxLength.
		/// </summary>
		public static string TextField (Rect position, string text, int maxLength, GUIStyle style)
		{
			text += Input.inputString;
			return text.Length > maxLength ? text.Substring (0, maxLength) : text;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}

		/// <summary>
		/// Plays a clip over whatever plays; no sound is made here.
		/// </summary>
		public void PlayOneShot (AudioClip clip)
		{
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> integers = new Dictionary<string, int> ();

		public void SetInteger (string name, int value)
		{
			integers[name] = value;
		}

		public int GetInteger (string name)
		{
			int value;
			integers.TryGetValue (name, out value);
			return value;
		}

		internal override Component Copy ()
		{
			Animator copy = (Animator)base.Copy ();
			copy.integers.Clear ();
			foreach (KeyValuePair<string, int> pair in integers) copy.integers[pair.Key] = pair.Value;
			return copy;
		}
	}

	/// <summary>
	/// Walks its object straight toward the destination at speed units a second.
	/// </summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3? destination;

		public bool SetDestination (Vector3 target)
		{
			destination = target;
			return true;
		}

		internal override void EngineUpdate ()
		{
			if (destination == null) return;
			Vector3 d = destination.Value - transform.position;
			float step = speed * Time.deltaTime;
			transform.position = d.magnitude <= step ? destination.Value : transform.position + d * (step / d.magnitude);
		}
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
		public Color color = new Color (1, 1, 1, 1);

		public override string ToString ()
		{
			return "offset " + mainTextureOffset + ", color " + color;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material ();

		internal override Component Copy ()
		{
			Renderer copy = (Renderer)base.Copy ();
			copy.material = new Material { mainTextureOffset = material.mainTextureOffset, color = material.color };
			return copy;
		}
	}

	public class Sprite : Object
	{
		public Bounds bounds { get; internal set; }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	/// <summary>
	/// A box of size pixels centred on its object.
	/// </summary>
	public class Collider2D : Behaviour
	{
		public Vector2 size;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;

		public static implicit operator bool (RaycastHit2D hit)
		{
			return hit.collider != null;
		}
	}

	public static class Physics2D
	{
		/// <summary>
		/// The last-created active 2D collider whose box holds the ray's origin.
		/// </summary>
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction)
		{
			for (int i = GameObject.all.Count - 1; i >= 0; i--) {
				Collider2D c = GameObject.all[i].GetComponent<Collider2D> ();
				if (c == null || !c.isActiveAndEnabled) continue;
				Vector3 p = c.transform.position;
				if (Math.Abs (origin.x - p.x) <= c.size.x / 2 && Math.Abs (origin.y - p.y) <= c.size.y / 2) return new RaycastHit2D { collider = c };
			}
			return new RaycastHit2D ();
		}
	}
}
