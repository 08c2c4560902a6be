// Stand-in for the Unity player loop: it keeps the scene's objects and runs their messages in Unity's
// order (Awake, OnEnable, Start before the first Update, Update, coroutines, OnDisable,
// OnDestroy), clones and destroys objects, and loads scenes through the builders the host gives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Runtime
	{
		internal static readonly List<GameObject> gameObjects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<(Type, string), Method[]> methods = new Dictionary<(Type, string), Method[]>();
		internal static bool buildingAsset;
		static int deferring;
		static string pendingLevel;

		/// <summary>The host's scene builders: the builder of a scene by name, or null if there is none.</summary>
		public static Func<string, Action> SceneBuilder = name => null;
		public static bool QuitRequested;

		/// <summary>Forgets every object, starts the clock and the input anew and reads the saved preferences again.</summary>
		public static void Reset()
		{
			gameObjects.ForEach(Forget);
			gameObjects.Clear(); coroutines.Clear(); doomed.Clear();
			pendingLevel = null; QuitRequested = false; deferring = 0;
			Time.Reset(); Input.Clear(); PlayerPrefs.Load();
			Application.loadedLevelName = "";
		}

		/// <summary>A prefab: an object that is never in the scene and gets no messages, only cloned.</summary>
		public static GameObject Asset(string name)
		{
			buildingAsset = true;
			try { return new GameObject(name); } finally { buildingAsset = false; }
		}

		/// <summary>The scene's objects that are active, each root's tree in turn.</summary>
		public static List<GameObject> ActiveObjects()
		{
			var list = new List<GameObject>();
			foreach (GameObject g in gameObjects)
				if (g.transform.parent == null && g.activeSelf && !g.destroyed && !g.asset) Collect(g, list);
			return list;
		}
		static void Collect(GameObject g, List<GameObject> list)
		{
			list.Add(g);
			foreach (Transform child in g.transform.children)
				if (child.gameObject.activeSelf) Collect(child.gameObject, list);
		}
		/// <summary>An object dropped without messages (a prefab, or everything on a reset): null from now on.</summary>
		static void Forget(GameObject g)
		{
			g.destroyed = true;
			g.components.ForEach(c => c.destroyed = true);
		}
		internal static IEnumerable<GameObject> Tree(GameObject root)
		{
			yield return root;
			foreach (Transform child in root.transform.children.ToList())
				foreach (GameObject g in Tree(child.gameObject)) yield return g;
		}
		static IEnumerable<MonoBehaviour> Behaviours(GameObject g) { return g.components.OfType<MonoBehaviour>().ToList(); }
		static bool Live(GameObject g) { return deferring == 0 && !g.destroyed && !g.IsAsset; }

		internal static void Wake(GameObject go)
		{
			if (!Live(go) || !go.activeInHierarchy) return;
			foreach (MonoBehaviour b in Behaviours(go))
			{
				if (b.destroyed || !go.activeInHierarchy) continue;
				if (!b.awake) { b.awake = true; Call(b, "Awake", null, false); }
				if (b.enabled && !b.enableSent && go.activeInHierarchy) { b.enableSent = true; Call(b, "OnEnable", null, false); }
			}
			foreach (Transform child in go.transform.children.ToList()) Wake(child.gameObject);
		}

		static void Sleep(GameObject go)
		{
			foreach (MonoBehaviour b in Behaviours(go))
			{
				StopCoroutines(b);
				if (b.enableSent) { b.enableSent = false; Call(b, "OnDisable", null, false); }
			}
			foreach (Transform child in go.transform.children.ToList())
				if (child.gameObject.activeSelf) Sleep(child.gameObject);
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			if (!Live(go)) return;
			if (nowActive) Wake(go); else Sleep(go);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (!(b is MonoBehaviour m) || !Live(b.gameObject) || !b.awake || !b.gameObject.activeInHierarchy) return;
			if (b.enabled && !b.enableSent) { b.enableSent = true; Call(m, "OnEnable", null, false); }
			else if (!b.enabled && b.enableSent) { b.enableSent = false; Call(m, "OnDisable", null, false); }
		}

		internal static void Added(Component c)
		{
			if (Live(c.gameObject) && c.gameObject.activeInHierarchy && c is MonoBehaviour b)
			{
				b.awake = true; Call(b, "Awake", null, false);
				if (b.enabled && !b.enableSent) { b.enableSent = true; Call(b, "OnEnable", null, false); }
			}
		}

		struct Method
		{
			public MethodInfo info;
			public Type param;
		}

		static Method[] Methods(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out Method[] found))
			{
				var list = new List<Method>();
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == name && m.GetParameters().Length <= 1)
							list.Add(new Method { info = m, param = m.GetParameters().Length == 1 ? m.GetParameters()[0].ParameterType : null });
				methods[(type, name)] = found = list.ToArray();
			}
			return found;
		}

		/// <summary>Calls a method by name, as SendMessage does: null when there is none (or it failed).</summary>
		internal static object Call(MonoBehaviour target, string name, object value, bool required)
		{
			Method[] found = Methods(target.GetType(), name);
			if (found.Length == 0)
			{
				if (required) Debug.LogError(target.GetType().Name + " has no method " + name);
				return null;
			}
			Method m = found[0];
			foreach (Method x in found)
				if ((x.param == null) == (value == null) && (value == null || x.param.IsInstanceOfType(value))) { m = x; break; }
			object[] args = m.param == null ? null : new[] { Convert(value, m.param) };
			try { return m.info.Invoke(target, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
		}

		static object Convert(object value, Type type)
		{
			if (value == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
			if (type.IsInstanceOfType(value)) return value;
			return System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
		}

		internal static bool Send(GameObject go, string name, object value)
		{
			if (go.destroyed || go.IsAsset || !go.activeInHierarchy) return false;
			bool any = false;
			foreach (MonoBehaviour b in Behaviours(go))
			{
				if (Methods(b.GetType(), name).Length == 0) continue;
				any = true;
				if (Call(b, name, value, true) is IEnumerator routine) StartCoroutine(b, routine);
			}
			return any;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name = null)
		{
			if (routine == null) return null;
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { owner = owner, routine = routine, name = name };
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour owner, string name = null)
		{
			foreach (Coroutine c in coroutines)
				if (c.owner == owner && (name == null || c.name == name)) c.done = true;
		}

		static void Advance(Coroutine c)
		{
			bool moved;
			try { moved = c.routine.MoveNext(); }
			catch (Exception e) { Debug.LogException(e); c.done = true; return; }
			if (c.done) return;
			if (!moved) { c.done = true; return; }
			c.resumeFrame = Time.frameCount + 1;
			// Only WaitForSeconds delays a routine past the next frame. Any other yielded value,
			// including a started Coroutine, resumes the routine one frame later, unlike Unity,
			// where yielding a Coroutine waits until that coroutine ends.
			c.resumeAt = c.routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
		}

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			deferring++;
			GameObject copy;
			try
			{
				copy = CopyTree(source, map);
				copy.name = source.name + "(Clone)";
				foreach (var pair in map.ToList())
					if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
				if (position.HasValue) copy.transform.position = position.Value;
				if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			}
			finally { deferring--; }
			Wake(copy);
			return original is GameObject ? copy : map[original];
		}

		static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag };
			if (!source.activeSelf) copy.SetActive(false);
			map[source] = copy;
			Transform from = source.transform, to = copy.transform;
			to.localPosition = from.localPosition; to.localRotation = from.localRotation; to.localScale = from.localScale;
			map[from] = to;
			foreach (Component c in source.components)
				if (!(c is Transform)) map[c] = copy.AddComponent(c.GetType());
			foreach (Transform child in from.children) CopyTree(child.gameObject, map).transform.SetParent(to, false);
			return copy;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			bool engine = from.GetType().Assembly == typeof(Runtime).Assembly;
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && (engine || f.IsPublic && !f.IsDefined(typeof(NonSerializedAttribute))))
						f.SetValue(to, Remap(f.GetValue(from), map));
			if (from is Behaviour b && to is Behaviour tb) tb.enabled = b.enabled;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
			if (value is Array a)
			{
				Array copy = (Array)a.Clone();
				if (typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
					for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
				return copy;
			}
			return value;
		}

		internal static void Destroy(Object obj, float t)
		{
			if (obj) doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		static void DestroyNow(Object obj)
		{
			if (!obj) return;
			if (obj is GameObject go)
			{
				if (go.activeInHierarchy && Live(go)) Sleep(go);
				foreach (GameObject g in Tree(go).Reverse().ToList())
				{
					foreach (Component c in g.components.ToList()) Remove(c);
					g.destroyed = true;
				}
				gameObjects.RemoveAll(g => g.destroyed);
				go.transform.SetParent(null, true);
			}
			else if (obj is Component c)
			{
				if (c is Behaviour b && b.enableSent) { b.enableSent = false; Call((MonoBehaviour)b, "OnDisable", null, false); }
				Remove(c);
				c.gameObject.components.Remove(c);
			}
		}

		static void Remove(Component c)
		{
			if (c is MonoBehaviour b)
			{
				if (b.awake && !b.gameObject.IsAsset) Call(b, "OnDestroy", null, false);
				StopCoroutines(b);
			}
			c.destroyed = true;
		}

		internal static void RequestLevel(string name) { pendingLevel = name; }

		/// <summary>Unloads the scene (objects kept with DontDestroyOnLoad stay) and builds the named one.</summary>
		public static void LoadScene(string name)
		{
			Action build = SceneBuilder(name);
			if (build == null)
			{
				Debug.Log("Scene '" + name + "' is not built yet");
				return;
			}
			foreach (GameObject g in gameObjects.Where(g => !g.destroyed && g.transform.parent == null && !g.persistent).ToList())
			{
				if (g.IsAsset) Tree(g).ToList().ForEach(Forget);
				else DestroyNow(g);
			}
			gameObjects.RemoveAll(g => g.destroyed);
			doomed.RemoveAll(d => !d.Key);
			Application.loadedLevelName = name;
			deferring++;
			try { build(); } finally { deferring--; }
			foreach (GameObject g in gameObjects.Where(g => g.transform.parent == null).ToList()) Wake(g);
		}

		/// <summary>One frame of the player loop, dt seconds of real time.</summary>
		public static void Step(float dt)
		{
			Time.Advance(dt);
			List<GameObject> active = ActiveObjects();
			Physics2D.Step(active);
			var all = new List<MonoBehaviour>();
			foreach (GameObject g in active)
				foreach (Component c in g.components)
					if (c is MonoBehaviour b) all.Add(b);
			foreach (MonoBehaviour b in all)
				if (!b.destroyed && b.awake && !b.started && b.isActiveAndEnabled) { b.started = true; Call(b, "Start", null, false); }
			foreach (MonoBehaviour b in all)
				if (!b.destroyed && b.started && Methods(b.GetType(), "Update").Length > 0 && b.isActiveAndEnabled) Call(b, "Update", null, false);
			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.done || c.owner.destroyed) { coroutines.Remove(c); continue; }
				if (Time.frameCount < c.resumeFrame || Time.time < c.resumeAt) continue;
				Advance(c);
			}
			coroutines.RemoveAll(c => c.done);
			Input.Clear();
			foreach (var d in doomed.ToList())
				if (Time.time >= d.Value) { doomed.Remove(d); DestroyNow(d.Key); }
			if (pendingLevel != null)
			{
				string name = pendingLevel;
				pendingLevel = null;
				LoadScene(name);
			}
		}
	}
}
