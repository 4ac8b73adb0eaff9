// Stand-in for the game engine (UnityEngine 3.x): objects, components, messages, the frame loop,
// scene loads, input, screen, audio and animation, without drawing or sound. The host program
// builds each scene in code and drives it through Engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum Space { World, Self }

	public class Object
	{
		public string name;
		internal bool destroyed;

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		/// <summary>
		/// Takes only a GameObject: a component passed here leaves source null and the call throws,
		/// while Unity clones the component's object and returns the matching component.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = original as GameObject;
			return Engine.Copy(source, source.transform.position, source.transform.rotation);
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Copy((GameObject)original, position, rotation);
		}
		/// <summary>Removes the object or component at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj) Engine.destroyQueue.Add(obj);
		}
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public Rigidbody rigidbody { get { return owner.rigidbody; } }
		public Collider collider { get { return owner.collider; } }
		public Renderer renderer { get { return owner.renderer; } }
		public AudioSource audio { get { return owner.audio; } }
		public Animation animation { get { return owner.animation; } }
		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public Component GetComponent(string type) { return owner.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
		public void SendMessage(string methodName) { owner.SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { owner.SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { owner.SendMessage(methodName, value, options); }
		public void BroadcastMessage(string methodName, SendMessageOptions options) { owner.BroadcastMessage(methodName, options); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awakened;
		/// <summary>Turning a behaviour on calls its OnEnable.</summary>
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				// Turning a behaviour off calls nothing here; Unity calls OnDisable.
				if (value && awakened) Engine.Call(this, "OnEnable", null, false);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public bool active = true;
		internal bool kept;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public Component AddComponent(Type type)
		{
			// The new component is not woken here: Awake and OnEnable run only for objects a scene
			// load or Copy builds, while Unity runs them at once on an active object.
			Component c = (Component)Activator.CreateInstance(type, true);
			c.owner = this;
			c.name = name;
			components.Add(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public Component GetComponent(string type)
		{
			foreach (Component c in components)
				if (!c.destroyed && c.GetType().Name == type) return c;
			return null;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component[] GetComponents(Type type) { return components.Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray(); }

		public bool CompareTag(string tag) { return this.tag == tag; }

		/// <summary>A live scene object by name; prefabs and destroyed objects are never found.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects)
				if (go.active && !go.destroyed && go.name == name) return go;
			return null;
		}

		/// <summary>Calls the method on every behaviour of the object, disabled ones too.</summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.destroyed)
					received |= Engine.Call(c, methodName, value == null ? null : new object[] { value }, true);
			if (!received && options == SendMessageOptions.RequireReceiver)
				throw new InvalidOperationException("SendMessage " + methodName + " has no receiver on " + name);
		}

		/// <summary>Sends the message to this object and every object below it.</summary>
		public void BroadcastMessage(string methodName, SendMessageOptions options)
		{
			foreach (GameObject go in Engine.objects.ToArray())
				for (Transform t = go.transform; t != null; t = t.parent)
					if (t.gameObject == this)
					{
						go.SendMessage(methodName, null, SendMessageOptions.DontRequireReceiver);
						break;
					}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		/// <summary>
		/// Only a link: a child keeps its own position and rotation when the parent moves or turns,
		/// unlike Unity, where children follow their parent.
		/// </summary>
		public Transform parent;

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public void Translate(Vector3 translation, Space relativeTo)
		{
			position += relativeTo == Space.World ? translation : rotation * translation;
		}
		public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
		public void Translate(float x, float y, float z, Space relativeTo) { Translate(new Vector3(x, y, z), relativeTo); }
		/// <summary>Turns by Euler angles in degrees, z then x then y.</summary>
		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			Quaternion turn = Quaternion.AngleAxis(eulerAngles.y, Vector3.up) * Quaternion.AngleAxis(eulerAngles.x, Vector3.right)
				* Quaternion.AngleAxis(eulerAngles.z, Vector3.forward);
			rotation = relativeTo == Space.World ? turn * rotation : rotation * turn;
		}
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
		public Vector3 TransformPoint(Vector3 point) { return position + rotation * Vector3.Scale(point, localScale); }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Font : Object { }
	public class AudioClip : Object { }

	public class Material
	{
		public Texture mainTexture;
		internal Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
		internal Material Clone()
		{
			Material m = new Material { mainTexture = mainTexture };
			m.textures = new Dictionary<string, Texture>(textures);
			return m;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Animation : Behaviour
	{
		float playingUntil = -1;
		/// <summary>
		/// True for one second after Play whatever the clip, where Unity's stays true as long as
		/// the clip is playing.
		/// </summary>
		public bool isPlaying { get { return Time.time < playingUntil; } }
		/// <summary>Plays the object's one clip, one second long.</summary>
		public void Play() { playingUntil = Time.time + 1; }
	}

	/// <summary>Plays nothing: each sound is reported to the host with its clip and volume.</summary>
	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public AudioClip clip;
		public void Play() { Engine.Sound(clip, volume); }
		/// <summary>
		/// Pause does nothing here, and Play only reports; Unity stops the sound where it is.
		/// </summary>
		public void Pause() { }
		public void PlayOneShot(AudioClip clip) { Engine.Sound(clip, volume); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { Engine.Sound(clip, volume * volumeScale); }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { Engine.Sound(clip, volume); }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1;
		public static float time;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 800 by 600, where Unity reports the real screen or window size.
		/// </summary>
		public static int width = 800;
		public static int height = 600;
		public static bool fullScreen;
	}

	public static class Input
	{
		internal static Vector2 guiMouse = new Vector2(400, 300);
		internal static int button = -1;
		/// <summary>Screen coordinates: y counts up from the bottom.</summary>
		public static Vector3 mousePosition { get { return new Vector3(guiMouse.x, Screen.height - guiMouse.y, 0); } }
		public static bool GetMouseButtonDown(int b) { return button == b; }
	}

	public static class Application
	{
		public static int loadedLevel;
		/// <summary>Loads the scene at the end of the frame.</summary>
		public static void LoadLevel(int index) { Engine.pendingLoad = index; }
		public static void Quit() { Engine.quit = true; Engine.Report("quit"); }
		public static void OpenURL(string url) { Engine.Report("open " + url); }
	}

	public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

	public static class QualitySettings
	{
		public static QualityLevel currentLevel = QualityLevel.Good;
		public static void IncreaseLevel() { if (currentLevel < QualityLevel.Fantastic) currentLevel++; }
		public static void DecreaseLevel() { if (currentLevel > QualityLevel.Fastest) currentLevel--; }
	}

	/// <summary>What the host uses to drive the game: scenes, frames, input and reports.</summary>
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static int pendingLoad = -1;
		internal static bool quit;
		static float fixedTime;
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		/// <summary>Builds scene n's objects; set by the host.</summary>
		public static Action<int> BuildScene;
		/// <summary>Receives scene loads, sounds, opened pages and Quit; set by the host.</summary>
		public static Action<string> Reporter;
		public static bool QuitRequested { get { return quit; } }
		public static IEnumerable<GameObject> Objects { get { return objects; } }

		/// <summary>Forgets every object and setting, as at the program's start.</summary>
		public static void Reset()
		{
			objects.Clear();
			destroyQueue.Clear();
			pendingLoad = -1;
			quit = false;
			fixedTime = 0;
			Time.time = 0;
			Time.timeScale = 1;
			Screen.fullScreen = false;
			QualitySettings.currentLevel = QualityLevel.Good;
			Application.loadedLevel = 0;
			Input.guiMouse = new Vector2(400, 300);
			Input.button = -1;
			GUI.Reset();
			Physics.Reset();
		}

		internal static void Report(string line) { if (Reporter != null) Reporter(line); }
		internal static void Sound(AudioClip clip, float volume)
		{
			Report("sound " + (clip == null ? "none" : clip.name) + " " + volume.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>Makes the object a template: never found, never sent messages, only copied.</summary>
		public static void Prefab(GameObject go) { objects.Remove(go); }

		public static void MoveMouse(float x, float y) { Input.guiMouse = new Vector2(x, y); }
		/// <summary>A click in GUI coordinates (y from the top) in the next frame; 0 left, 1 right.</summary>
		public static void Click(float x, float y, int button)
		{
			MoveMouse(x, y);
			Input.button = button;
			if (button == 0) GUI.click = new Vector2(x, y);
		}
		/// <summary>Text for the focused text field.</summary>
		public static void Type(string text) { GUI.typed += text; }

		/// <summary>Destroys all but the kept objects, builds scene n and wakes it.</summary>
		public static void LoadLevel(int n)
		{
			pendingLoad = -1;
			foreach (GameObject go in objects.ToArray())
				if (!go.kept) Kill(go);
			Application.loadedLevel = n;
			Report("scene " + n);
			int before = objects.Count;
			if (BuildScene != null) BuildScene(n);
			List<GameObject> built = objects.Skip(before).ToList();
			foreach (GameObject go in built) Awake(go);
			foreach (GameObject go in built) EnableAll(go);
		}

		/// <summary>One frame of 0.02 s, scaled by Time.timeScale.</summary>
		public static void Frame()
		{
			// Each frame lasts exactly fixedDeltaTime times timeScale, so one FixedUpdate per
			// frame at scale 1, where Unity measures the real time between frames.
			Time.deltaTime = Time.fixedDeltaTime * Time.timeScale;
			fixedTime += Time.deltaTime;
			while (fixedTime >= Time.fixedDeltaTime - 1e-6f)
			{
				fixedTime -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				Broadcast("FixedUpdate");
				Physics.Step();
			}
			Time.deltaTime = Time.fixedDeltaTime * Time.timeScale;
			Broadcast("Update");
			Broadcast("LateUpdate");
			GUI.BeginFrame();
			// OnGUI runs once a frame, as a repaint, while Unity calls it again for layout and for
			// each input event.
			foreach (MonoBehaviour b in Behaviours())
				if (Ready(b))
				{
					GUI.enabled = true;
					Call(b, "OnGUI", null, false);
				}
			GUI.EndFrame();
			Input.button = -1;
			Time.time += Time.deltaTime;
			foreach (Object o in destroyQueue.ToArray()) Kill(o);
			destroyQueue.Clear();
			if (pendingLoad >= 0) LoadLevel(pendingLoad);
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return objects.ToArray().SelectMany(go => go.components.ToArray()).OfType<MonoBehaviour>();
		}

		/// <summary>Starts a behaviour before its first frame message; false if it can't run now.</summary>
		static bool Ready(MonoBehaviour b)
		{
			if (b.destroyed || !b.gameObject.active || !b.enabled) return false;
			if (!b.started)
			{
				b.started = true;
				Call(b, "Start", null, false);
			}
			return !b.destroyed && b.enabled;
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour b in Behaviours())
				if (Ready(b)) Call(b, message, null, false);
		}

		static void Awake(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				if (c is Behaviour b && !b.awakened)
				{
					b.awakened = true;
					Call(b, "Awake", null, false);
				}
		}

		static void EnableAll(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				if (c is Behaviour b && b.enabled) Call(b, "OnEnable", null, false);
		}

		static void Kill(Object o)
		{
			if (o is GameObject go)
			{
				// Children of a destroyed object stay alive and no OnDestroy or OnDisable runs,
				// unlike Unity, which destroys the children and calls both.
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
				objects.Remove(go);
			}
			else if (o is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		/// <summary>
		/// Calls a message by name, private ones included, with the value converted to its
		/// parameter; a method without parameters takes a message with a value too.
		/// </summary>
		internal static bool Call(object target, string name, object[] args, bool allowFewer)
		{
			int count = args == null ? 0 : args.Length;
			MethodInfo m = Find(target.GetType(), name, count);
			if (m == null && allowFewer && count > 0)
			{
				m = Find(target.GetType(), name, 0);
				args = null;
			}
			if (m == null) return false;
			ParameterInfo[] ps = m.GetParameters();
			object[] converted = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
				converted[i] = Boo.Lang.Runtime.RuntimeServices.Coerce(args[i], ps[i].ParameterType);
			try
			{
				m.Invoke(target, converted);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return true;
		}

		static MethodInfo Find(Type type, string name, int count)
		{
			var key = (type, name, count);
			if (methods.TryGetValue(key, out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == count && !m.IsGenericMethod);
			methods[key] = found;
			return found;
		}

		/// <summary>
		/// Copies an object with its components and their saved fields; references to the
		/// original's own object or components point at the copy. The copy is then woken.
		/// </summary>
		internal static GameObject Copy(GameObject original, Vector3 position, Quaternion rotation)
		{
			// Only this object is copied, not its children; Unity's Instantiate copies the whole
			// hierarchy.
			GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag, layer = original.layer, active = original.active };
			var map = new Dictionary<object, object> { { original, copy } };
			List<Component> targets = new List<Component> { copy.transform };
			map[original.transform] = copy.transform;
			foreach (Component c in original.components.Skip(1))
			{
				Component made = copy.AddComponent(c.GetType());
				map[c] = made;
				targets.Add(made);
			}
			for (int i = 0; i < targets.Count; i++)
				CopyFields(original.components[i], targets[i], map);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.parent = null;
			Awake(copy);
			EnableAll(copy);
			return copy;
		}

		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			Assembly engine = typeof(Engine).Assembly;
			for (Type t = from.GetType(); t != typeof(Object); t = t.BaseType)
			{
				BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
				if (t.Assembly == engine) flags |= BindingFlags.NonPublic;
				foreach (FieldInfo f in t.GetFields(flags))
				{
					if (f.Name == "owner" || f.Name == "awakened" || f.Name == "started") continue;
					object value = f.GetValue(from);
					if (value is Material material) value = material.Clone();
					else if (value != null && map.TryGetValue(value, out object mapped)) value = mapped;
					// Arrays and lists are shared with the original rather than duplicated, unlike
					// Unity, whose clone gets its own copies of serialized arrays and lists.
					f.SetValue(to, value);
				}
			}
		}
	}
}
