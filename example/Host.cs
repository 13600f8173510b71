// The host: plays the part of Unity's player and of the game's scenes. It opens the screen of one
// script (a Main Camera, the script's object, a blank placeholder for each of its Inspector fields
// and what the scene notes add), then runs typed commands, one a line, as frames of 0.1 s.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public class Host
{
	const float Step = 0.1f;
	const int Moves = 5;

	static readonly Assembly game = typeof (LoadingNew1).Assembly;
	static readonly string[] OnCamera = { "TouchController", "CameraZoom" };
	static readonly string[] Frames = { "show", "click", "drag", "swipe", "pinch", "key", "type", "call", "load", "trigger", "wait" };
	const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	/// <summary>
	/// What each scene holds beyond the placeholders, a token each:
	/// [parent/]name[[]][=new name][*][+Component…][@x,y,z]. A name that nothing holds is a new
	/// object and "" is the script's own; "[]" takes each element of that array field; "=" renames
	/// ("#" is the element's number from 1); "*" makes it a sprite button; "@" places it.
	/// </summary>
	const string Energy = "EnergyCalculatorNew+EnergyCalculatorNew BackBtn* SettingsBtn* energyObj/BlackBg energyObj/EnergyFrame energyObj/EnergyPurchase energyObj/EnergyVideo energyObj/EnergyClose ";
	const string Reward = "NextBtn* Move2+Animator Move3+Animator CashObj/CashText BadgeObj/BadgesText TotalScoreTextObj/TotalScore TotalScoreTextObj/TotalBadges ";
	static readonly Dictionary<string, string> Notes = new Dictionary<string, string> {
		{ "SelectRegion", Energy + "energyObj/GetMoreEnergy* Mode1Img*+Animator Mode2Img* Mode3Img* Mode4Img* Mode5Img* Mode6Img*" },
		{ "Mode1LevelSelection", Energy + "energyObj/GetMoreEnergy* ButtonSoBj/NEXTBtn=NextBtn* ButtonSoBj/BackBtn ButtonSoBj/Region0* Blackbg/BalckBgTex Mode1Lvls/LevelsIn1stMode[]=Level#ImgRegion0* " +
			"RateitObj/ratepopup RateitObj/ratebtb=Rateit* RateitObj/closebtn=Closeit* RateitObj/RateTxt ShareitObj/shareitbg ShareitObj/sharebtn=Sharebtn* " +
			"ShareitObj/shareclosebtn=ShareClose* ShareitObj/ShareitTxt NewWeaponReqObj/NewWeaponReqBtn* NewWeaponReqObj/NewWeaponReqHelptex NewWeaponReqObj/NewWeaponReqHelpText" },
		{ "CashStore", Energy + "energyObj/PurchaseBtn*" },
		{ "StoreBadge", Energy },
		{ "EnergyStore", "EnergyCalculatorNew+EnergyCalculatorNew BackBtn* SettingsBtn* PopUpObj/PopUpBg PopUpObj/ContineBtn PopUpObj/BlackImg PopUpObj/BadgeText" },
		{ "LevelComplete", Reward + "PopupObj/HelpImg PopupObj/PopText PopupObj/NewPopupText" },
		{ "BonusLevelComplete", Reward },
		{ "BonusLevelComplete1", Reward },
		{ "LevelFail", "next=NextBtn*" },
		{ "Test", "PLAY*" },
		{ "BonusLevelManager", "Animals[]+NavMeshAgent MakeBonusLevelComplete+MakeBonusLevelComplete FinalPosToMove@0,0,500" },
		{ "TouchController", "SliderObj+ColorScript mainAim@0,0,10 Player/Gun+Gun" },
		{ "AsyncLevelLoadingAnim", "AsyncLevelLoadingAnim/wheel+Renderer" },
		{ "BgMove", "+Renderer" },
		{ "WaterMove", "+Renderer" },
		{ "ButtonsPoscal", "+SpriteRenderer" },
		{ "AccessSprite", "+Image SpriteObj+SpriteRenderer" },
		{ "CollisionDetectionWithWolf", "+Collider" },
		{ "AudioScriptForGun", "Player/Gun+Gun" },
	};

	static Dictionary<FieldInfo, object> statics;

	MonoBehaviour script;
	GameObject camera;
	bool started;
	int textures, sprites;

	public static int Main (string[] args)
	{
		Host host = args.Length == 1 ? Open (args[0]) : null;
		if (host == null) {
			Console.WriteLine (args.Length == 1 ? "no script named " + args[0] : "usage: dotnet run --project example -- SCRIPT");
			return 2;
		}
		for (string line; (line = Console.ReadLine ()) != null;) host.Execute (line);
		return 0;
	}

	/// <summary>
	/// Starts afresh, as a new run of the game, and opens the screen of that script; null when no
	/// script has that name.
	/// </summary>
	public static Host Open (string scriptName)
	{
		Type type = game.GetType (scriptName);
		if (type == null || !type.IsSubclassOf (typeof (MonoBehaviour))) return null;
		ResetStatics ();
		EngineHost.Reset (SceneOf (type));
		Host host = new Host ();
		host.Build (type);
		return host;
	}

	/// <summary>
	/// The game's static fields and the stand-ins' go back to what they held before anything ran.
	/// </summary>
	static void ResetStatics ()
	{
		bool first = statics == null;
		if (first) statics = new Dictionary<FieldInfo, object> ();
		List<Type> types = new List<Type> (game.GetTypes ());
		types.AddRange (Array.FindAll (typeof (iTween).Assembly.GetTypes (), t => t.Namespace == null));
		foreach (Type t in types) {
			if (t.ContainsGenericParameters) continue;
			foreach (FieldInfo f in t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
				if (f.IsLiteral || f.IsInitOnly) continue;
				if (first) statics[f] = f.GetValue (null);
				else f.SetValue (null, statics[f]);
			}
		}
	}

	static string SceneOf (Type type)
	{
		return type == typeof (LoadingNew1) ? "Loading 1" : type.Name;
	}

	/// <summary>
	/// Builds what the scene of that script holds; its first frame runs later.
	/// </summary>
	void Build (Type type)
	{
		textures = sprites = 0;
		camera = new GameObject ("Main Camera");
		camera.tag = "MainCamera";
		Camera c = camera.AddComponent<Camera> ();
		c.orthographic = true;
		GameObject own = Array.IndexOf (OnCamera, type.Name) >= 0 ? camera : new GameObject (type.Name);
		own.AddComponent<AudioSource> ();
		script = (MonoBehaviour)own.AddComponent (type);
		Fill (script);
		string notes;
		if (!Notes.TryGetValue (type.Name, out notes)) return;
		foreach (string token in notes.Split (' ', StringSplitOptions.RemoveEmptyEntries)) {
			Match m = Regex.Match (token, @"^(?:(?<parent>[^/]+)/)?(?<name>[^\[=*+@]*)(?<each>\[\])?(?:=(?<rename>[^*+@]+))?(?<sprite>\*)?(?<add>(?:\+\w+)*)(?:@(?<at>[-\d.,]+))?$");
			string name = m.Groups["name"].Value;
			int count = m.Groups["each"].Success ? 12 : 1;
			for (int i = 0; i < count; i++) {
				GameObject go = name == "" ? own : Named (m.Groups["each"].Success ? name + i : name);
				if (m.Groups["rename"].Success) go.name = m.Groups["rename"].Value.Replace ("#", (i + 1).ToString ());
				if (m.Groups["parent"].Success) go.transform.parent = Named (m.Groups["parent"].Value).transform;
				if (m.Groups["sprite"].Success) {
					go.AddComponent<Collider2D> ().size = new Vector2 (60, 60);
					go.transform.position = new Vector3 (100 + 100 * sprites++, -100, 0);
				}
				foreach (string add in m.Groups["add"].Value.Split ('+', StringSplitOptions.RemoveEmptyEntries)) {
					Component added = go.AddComponent (game.GetType (add) ?? typeof (GameObject).Assembly.GetType ("UnityEngine." + add) ?? typeof (GameObject).Assembly.GetType ("UnityEngine.UI." + add));
					if (added is MonoBehaviour) Fill (added);
					if (added is SpriteRenderer) ((SpriteRenderer)added).sprite = EngineHost.NewSprite (go.name + "Sprite", 1, 1);
					if (added is Collider) ((Collider)added).isTrigger = true;
				}
				if (m.Groups["at"].Success) {
					float[] at = Array.ConvertAll (m.Groups["at"].Value.Split (','), s => float.Parse (s, CultureInfo.InvariantCulture));
					go.transform.position = new Vector3 (at[0], at[1], at[2]);
				}
			}
		}
	}

	/// <summary>
	/// The object of that name, or a new one.
	/// </summary>
	static GameObject Named (string name)
	{
		foreach (GameObject go in EngineHost.Objects) {
			if (go.name == name) return go;
		}
		return new GameObject (name);
	}

	/// <summary>
	/// Gives every serialized field of a script a blank placeholder named after it, of its type; an
	/// array gets 12, and a store's price labels 6, one a pack. A camera field gets the Main Camera.
	/// </summary>
	void Fill (Component component)
	{
		foreach (FieldInfo f in component.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
			if (!f.IsPublic && !f.IsDefined (typeof (SerializeField))) continue;
			Type type = f.FieldType.IsArray ? f.FieldType.GetElementType () : f.FieldType;
			if (!typeof (UnityEngine.Object).IsAssignableFrom (type)) continue;
			if (!f.FieldType.IsArray) {
				f.SetValue (component, Placeholder (type, f.Name));
				continue;
			}
			Array array = Array.CreateInstance (type, f.Name == "BuyPrices" ? 6 : 12);
			for (int i = 0; i < array.Length; i++) array.SetValue (Placeholder (type, f.Name + i), i);
			f.SetValue (component, array);
		}
	}

	UnityEngine.Object Placeholder (Type type, string name)
	{
		if (type == typeof (Camera)) return camera.GetComponent<Camera> ();
		if (!typeof (Component).IsAssignableFrom (type) && type != typeof (GameObject)) {
			UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance (type, true);
			asset.name = name;
			return asset;
		}
		GameObject go = new GameObject (name);
		if (type == typeof (GameObject)) return go;
		if (type == typeof (Transform)) return go.transform;
		Component c = go.AddComponent (type);
		if (c is GUITexture) {
			((GUITexture)c).pixelInset = new Rect (0, 0, 64, 64);
			go.transform.position = new Vector3 (1.25f * textures++, 0, 0);
		}
		if (c is MonoBehaviour) Fill (c);
		return c;
	}

	/// <summary>
	/// Runs one command. pref, set and prefs come before the screen's first frame; the others run
	/// that frame first if it has not run yet.
	/// </summary>
	public void Execute (string line)
	{
		string[] w = line.Split (new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		string rest = w.Length > 2 ? string.Join (" ", w, 2, w.Length - 2) : "";
		try {
			if (Array.IndexOf (Frames, w[0]) >= 0 && !started) {
				started = true;
				Frame ();
			}
			switch (w[0]) {
			case "pref":
				int number;
				if (int.TryParse (rest, NumberStyles.Integer, CultureInfo.InvariantCulture, out number)) PlayerPrefs.SetInt (w[1], number);
				else PlayerPrefs.SetString (w[1], rest);
				break;
			case "set":
				MonoBehaviour owner = Scripts ().Find (s => s.GetType ().GetField (w[1], Fields) != null);
				if (owner == null) {
					Console.WriteLine ("no field " + w[1] + " in a game script here");
					break;
				}
				FieldInfo field = owner.GetType ().GetField (w[1], Fields);
				field.SetValue (owner, Convert.ChangeType (rest, field.FieldType, CultureInfo.InvariantCulture));
				break;
			case "prefs":
				foreach (KeyValuePair<string, object> pref in EngineHost.Prefs) Console.WriteLine (pref.Key + " " + pref.Value);
				break;
			case "show":
				if (w.Length > 1) Show (string.Join (" ", w, 1, w.Length - 1));
				else Show ();
				break;
			case "click":
				Vector3? at = Centre (string.Join (" ", w, 1, w.Length - 1));
				if (at == null) break;
				EngineHost.Mouse (at.Value, true, true, false);
				Frame ();
				EngineHost.Mouse (at.Value, false, false, true);
				Frame ();
				break;
			case "drag":
				Vector3? from = Centre (w[1]);
				if (from == null) break;
				Vector3 by = new Vector3 (Number (w[2]), Number (w[3]), 0);
				EngineHost.Mouse (from.Value, true, true, false);
				Frame ();
				for (int i = 1; i <= Moves; i++) {
					EngineHost.Mouse (from.Value + by * ((float)i / Moves), false, true, false);
					Frame ();
				}
				EngineHost.Mouse (from.Value + by, false, false, true);
				Frame ();
				break;
			case "swipe":
				Gesture (new[] { Centre () }, new[] { new Vector2 (Number (w[1]), Number (w[2])) });
				break;
			case "pinch":
				float d = Number (w[1]), apart = 100 + Math.Max (0, -d);
				Gesture (new[] { Centre () + new Vector2 (-apart / 2, 0), Centre () + new Vector2 (apart / 2, 0) }, new[] { new Vector2 (-d / 2, 0), new Vector2 (d / 2, 0) });
				break;
			case "key":
				KeyCode key;
				if (!Enum.TryParse (w[1], out key)) {
					Console.WriteLine ("no key " + w[1]);
					break;
				}
				EngineHost.Key (key);
				Frame ();
				break;
			case "type":
				EngineHost.Type (string.Join (" ", w, 1, w.Length - 1));
				Frame ();
				break;
			case "call":
				Call (w[1], w.Length > 2 ? w[2] : "");
				break;
			case "load":
				Application.LoadLevel (string.Join (" ", w, 1, w.Length - 1));
				Frame ();
				break;
			case "trigger":
				Collider trigger = script.GetComponent<Collider> ();
				if (trigger == null || !trigger.isTrigger) {
					Console.WriteLine ("no trigger on " + script.name);
					break;
				}
				GameObject other = new GameObject (w[1]);
				other.tag = w[1];
				script.gameObject.SendMessage ("OnTriggerEnter", other.AddComponent<Collider> ());
				UnityEngine.Object.DestroyImmediate (other);
				Frame ();
				break;
			case "wait":
				for (int i = (int)Math.Round (Number (w[1]) / Step); i > 0; i--) Frame ();
				break;
			default:
				Console.WriteLine ("unknown command: " + w[0]);
				break;
			}
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is InvalidCastException) {
			Console.WriteLine ("can't read: " + line);
		}
	}

	static float Number (string s)
	{
		return float.Parse (s, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Runs one frame; after a level switch, opens the new scene's screen if a script has its name.
	/// </summary>
	void Frame ()
	{
		string level = EngineHost.Frame (Step);
		if (level == null) return;
		Console.WriteLine ("scene: " + level);
		Type type = level == "Loading 1" ? typeof (LoadingNew1) : game.GetType (level);
		if (type != null && type.IsSubclassOf (typeof (MonoBehaviour))) Build (type);
	}

	/// <summary>
	/// The game scripts of the scene, the screen's script first.
	/// </summary>
	List<MonoBehaviour> Scripts ()
	{
		List<MonoBehaviour> scripts = new List<MonoBehaviour> { script };
		foreach (GameObject go in EngineHost.Objects) {
			foreach (Component c in EngineHost.Components (go)) {
				if (c.GetType ().Assembly == game && !ReferenceEquals (c, script)) scripts.Add ((MonoBehaviour)c);
			}
		}
		return scripts;
	}

	/// <summary>
	/// Calls a public method that a game script of the scene declares, the screen's script first,
	/// as a UI event does, then runs a frame.
	/// </summary>
	void Call (string name, string arg)
	{
		Predicate<MethodInfo> declared = m => m.Name == name && m.DeclaringType.Assembly == game;
		MonoBehaviour owner = Scripts ().Find (s => Array.Exists (s.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public), declared));
		if (owner == null) {
			Console.WriteLine ("no public method " + name + " in a game script here");
			return;
		}
		MethodInfo method = Array.Find (owner.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public), declared);
		ParameterInfo[] parameters = method.GetParameters ();
		object[] args = parameters.Length == 0 ? new object[0] : new[] { Convert.ChangeType (arg, parameters[0].ParameterType, CultureInfo.InvariantCulture) };
		try {
			method.Invoke (owner, args);
		} catch (TargetInvocationException e) {
			Console.WriteLine (e.InnerException.GetType ().Name + ": " + e.InnerException.Message + " (" + owner.GetType ().Name + "." + name + ")");
		}
		Frame ();
	}

	/// <summary>
	/// Fingers from their starts moved by their moves: a frame where they touch down, Moves frames
	/// of movement, and a frame where they lift.
	/// </summary>
	void Gesture (Vector2[] start, Vector2[] move)
	{
		for (int f = 0; f <= Moves + 1; f++) {
			Touch[] touches = new Touch[start.Length];
			for (int i = 0; i < start.Length; i++) {
				touches[i].position = start[i] + move[i] * ((float)Math.Min (f, Moves) / Moves);
				touches[i].deltaPosition = f == 0 || f > Moves ? Vector2.zero : move[i] * (1f / Moves);
				touches[i].phase = f == 0 ? TouchPhase.Began : f > Moves ? TouchPhase.Ended : TouchPhase.Moved;
			}
			EngineHost.Touches (touches);
			Frame ();
		}
	}

	static Vector2 Centre ()
	{
		return new Vector2 (Screen.width / 2, Screen.height / 2);
	}

	/// <summary>
	/// The centre of the 2D collider of that name, or else of the screen texture of that name.
	/// </summary>
	static Vector3? Centre (string name)
	{
		foreach (GameObject go in EngineHost.Objects) {
			if (go.name == name && go.GetComponent<Collider2D> () != null) return new Vector3 (go.transform.position.x, go.transform.position.y, 0);
		}
		foreach (GameObject go in EngineHost.Objects) {
			if (go.name != name || go.GetComponent<GUITexture> () == null) continue;
			Rect r = go.GetComponent<GUITexture> ().GetScreenRect ();
			return new Vector3 (r.x + r.width / 2, r.y + r.height / 2, 0);
		}
		Console.WriteLine ("no " + name + " to click here");
		return null;
	}

	/// <summary>
	/// The loaded scene and every text that shows.
	/// </summary>
	static void Show ()
	{
		Console.WriteLine ("loaded: " + Application.loadedLevelName);
		foreach (GameObject go in EngineHost.Objects) {
			GUIText text = go.GetComponent<GUIText> ();
			UnityEngine.UI.Text canvasText = go.GetComponent<UnityEngine.UI.Text> ();
			if (text != null && text.isActiveAndEnabled && !string.IsNullOrEmpty (text.text)) Console.WriteLine ("  " + go.name + ": " + text.text.Replace ("\n", "\\n"));
			if (canvasText != null && canvasText.isActiveAndEnabled && !string.IsNullOrEmpty (canvasText.text)) Console.WriteLine ("  " + go.name + ": " + canvasText.text.Replace ("\n", "\\n"));
		}
	}

	/// <summary>
	/// What the engine holds for every object of that name: its state, place and components.
	/// </summary>
	static void Show (string name)
	{
		bool found = false;
		foreach (GameObject go in EngineHost.Objects) {
			if (go.name != name) continue;
			found = true;
			Transform t = go.transform;
			Console.WriteLine (name + ": " + (go.activeInHierarchy ? "active" : go.activeSelf ? "under an inactive parent" : "inactive") + ", position " + t.position +
				", scale " + t.localScale + ", rotation " + t.rotation + (t.parent == null ? "" : ", parent " + t.parent.name));
			foreach (Component c in EngineHost.Components (go)) {
				if (c is Transform) continue;
				List<string> parts = new List<string> ();
				if (c is Behaviour) parts.Add ("enabled " + ((Behaviour)c).enabled);
				if (c is GUITexture) parts.Add ("screen rect " + ((GUITexture)c).GetScreenRect ());
				for (Type type = c.GetType (); type != typeof (MonoBehaviour) && type != typeof (Behaviour) && type != typeof (Component); type = type.BaseType) {
					foreach (FieldInfo f in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						parts.Add (Regex.Replace (f.Name, "<(.+)>k__BackingField", "$1") + " " + Format (f.GetValue (c)));
					}
				}
				Console.WriteLine ("  " + c.GetType ().Name + ": " + string.Join (", ", parts));
			}
		}
		if (!found) Console.WriteLine ("no " + name + " here");
	}

	static string Format (object value)
	{
		if (value is UnityEngine.Object) return ((UnityEngine.Object)value) ? ((UnityEngine.Object)value).name : "destroyed";
		if (value == null) return "null";
		if (value is string) return "\"" + ((string)value).Replace ("\n", "\\n") + "\"";
		if (value is float) return ((float)value).ToString ("0.###", CultureInfo.InvariantCulture);
		if (value is IDictionary) {
			List<string> entries = new List<string> ();
			foreach (DictionaryEntry e in (IDictionary)value) entries.Add (e.Key + " " + e.Value);
			return "{" + string.Join (", ", entries) + "}";
		}
		if (value is ICollection) return "[" + ((ICollection)value).Count + "]";
		return value.ToString ();
	}
}
