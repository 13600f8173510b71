// Stand-in for the Unity engine (not Unity's code): the player's side of it. Only the host calls
// these members: it runs the frames, feeds the input, looks at what the engine holds and resets it.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// The host's members of the engine.
	/// </summary>
	public static class EngineHost
	{
		/// <summary>
		/// Host: clears every object, saved value and input, and names the loaded level.
		/// </summary>
		public static void Reset (string level)
		{
			GameObject.all.Clear ();
			PlayerPrefs.DeleteAll ();
			Time.now = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Application.levelToLoad = null;
			Application.loadedLevelName = level;
			Input.mouse = Vector3.zero;
			Input.button = false;
			Input.multiTouchEnabled = false;
			ClearFrameInput ();
		}

		/// <summary>
		/// Host: runs one frame of step seconds — Awake, Start, Update, the engine's own updates, due
		/// invokes, OnGUI — then the level switch asked for, if any. Returns that level, or null.
		/// </summary>
		public static string Frame (float step)
		{
			Time.deltaTime = step * Time.timeScale;
			Time.now += Time.deltaTime;
			List<Behaviour> behaviours = new List<Behaviour> ();
			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (GameObject go in GameObject.all.ToArray ()) {
				foreach (Component c in go.components) {
					if (c is Behaviour) behaviours.Add ((Behaviour)c);
					if (c is MonoBehaviour) scripts.Add ((MonoBehaviour)c);
				}
			}
			foreach (MonoBehaviour s in scripts) {
				if (!s.awake && !s.destroyed && s.gameObject.activeInHierarchy) {
					s.awake = true;
					s.Message ("Awake");
				}
			}
			foreach (MonoBehaviour s in scripts) {
				if (s.awake && !s.started && !s.destroyed && s.isActiveAndEnabled) {
					s.started = true;
					s.Message ("Start");
				}
			}
			foreach (MonoBehaviour s in scripts) {
				if (s.started && !s.destroyed && s.isActiveAndEnabled) s.Message ("Update");
			}
			foreach (Behaviour b in behaviours) {
				if (!b.destroyed && b.isActiveAndEnabled) b.EngineUpdate ();
			}
			foreach (MonoBehaviour s in scripts) {
				if (!s.destroyed) s.RunDueInvokes ();
			}
			foreach (MonoBehaviour s in scripts) {
				if (s.started && !s.destroyed && s.isActiveAndEnabled) s.Message ("OnGUI");
			}
			ClearFrameInput ();
			string level = Application.levelToLoad;
			if (level == null) return null;
			Application.levelToLoad = null;
			foreach (GameObject go in GameObject.all.ToArray ()) {
				if (go.transform.parent == null && !go.keepOnLoad && !go.destroyed) go.Destroy ();
			}
			Application.loadedLevelName = level;
			return level;
		}

		/// <summary>
		/// Host: the pointer for the next frame — where it is, and whether the button goes down, is
		/// held or comes up.
		/// </summary>
		public static void Mouse (Vector3 position, bool down, bool held, bool up)
		{
			Input.mouse = position;
			Input.buttonDown = down;
			Input.button = held;
			Input.buttonUp = up;
		}

		/// <summary>
		/// Host: a key pressed in the next frame.
		/// </summary>
		public static void Key (KeyCode key)
		{
			Input.key = key;
		}

		/// <summary>
		/// Host: the touches of the next frame.
		/// </summary>
		public static void Touches (params Touch[] touches)
		{
			Input.touches = touches;
		}

		/// <summary>
		/// Host: the characters typed in the next frame.
		/// </summary>
		public static void Type (string text)
		{
			Input.typed = text;
		}

		/// <summary>
		/// Host: a sprite of the given size in world units.
		/// </summary>
		public static Sprite NewSprite (string name, float width, float height)
		{
			return new Sprite { name = name, bounds = new Bounds { size = new Vector3 (width, height, 0) } };
		}

		/// <summary>
		/// Host: every object the engine holds, active or not, oldest first.
		/// </summary>
		public static GameObject[] Objects { get { return GameObject.all.ToArray (); } }

		/// <summary>
		/// Host: the components of an object, its transform first.
		/// </summary>
		public static Component[] Components (GameObject go)
		{
			return go.components.ToArray ();
		}

		/// <summary>
		/// Host: every saved value, by key.
		/// </summary>
		public static IEnumerable<KeyValuePair<string, object>> Prefs { get { return PlayerPrefs.values; } }

		static void ClearFrameInput ()
		{
			Input.buttonDown = Input.buttonUp = false;
			Input.key = null;
			Input.touches = new Touch[0];
			Input.typed = "";
		}
	}
}
