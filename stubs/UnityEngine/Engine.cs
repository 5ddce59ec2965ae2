// Stand-in for the Unity engine's player loop: Awake, Start, Update, OnDisable, coroutines and
// deferred destruction, stepped at a fixed 1/30 s by the host. Also the coroutine yield types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Runs Unity-style frames: each step starts new behaviours, calls Update, resumes coroutines,
	/// then finishes pending destruction; it also clones hierarchies for Instantiate.
	/// </summary>
	public class YieldInstruction { }
	public class WaitForEndOfFrame : YieldInstruction { }
	public class WaitForSeconds : YieldInstruction
	{
		internal float mSeconds;
		public WaitForSeconds(float seconds) { mSeconds = seconds; }
	}

	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour mOwner;
		IEnumerator mRoutine;
		internal float mWaitUntil;
		internal bool mAtEndOfFrame;
		internal bool mDone;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine) { mOwner = owner; mRoutine = routine; }

		internal void advance()
		{
			mAtEndOfFrame = false;
			bool lMore = false;
			try { lMore = mRoutine.MoveNext(); }
			catch (Exception e) { Engine.logException(e); }
			if (!lMore) { mDone = true; return; }
			// Yielding a Coroutine or a nested IEnumerator only waits one frame here, while Unity
			// waits for it to finish.
			object y = mRoutine.Current;
			mAtEndOfFrame = y is WaitForEndOfFrame;
			if (y is WaitForSeconds) mWaitUntil = Time.time + ((WaitForSeconds)y).mSeconds - 0.0001f;
			else mWaitUntil = mAtEndOfFrame ? Time.time : Time.time + Time.deltaTime / 2;
		}
	}

	/// <summary>Drives the frame loop; the host calls step once a frame.</summary>
	public static class Engine
	{
		internal static List<GameObject> sGameObjects = new List<GameObject>();
		internal static List<MonoBehaviour> sBehaviours = new List<MonoBehaviour>();
		internal static List<Camera> sCameras = new List<Camera>();
		internal static List<Coroutine> sCoroutines = new List<Coroutine>();
		static List<Object> sToDestroy = new List<Object>();
		static Dictionary<string, MethodInfo> sMethods = new Dictionary<string, MethodInfo>();
		internal static int sNextOrder;

		/// <summary>The last exception that a script threw; the engine logs it and goes on, as the engine does.</summary>
		public static Exception lastException;
		internal static void logException(Exception e)
		{
			lastException = e;
			Console.WriteLine("Exception: " + e);
		}

		/// <summary>Every live object, for the host's screen print.</summary>
		public static IEnumerable<GameObject> allGameObjects { get { return sGameObjects.ToArray(); } }

		/// <summary>Destroys every object at once, so each test starts from an empty world.</summary>
		public static void reset()
		{
			foreach (GameObject go in sGameObjects.ToArray()) if (!go.mDestroyed) markDestroyed(go);
			sGameObjects.Clear(); sBehaviours.Clear(); sCameras.Clear(); sCoroutines.Clear(); sToDestroy.Clear();
			Time.time = 0;
			lastException = null;
			Input.reset();
			Application.isQuitting = false;
		}

		static bool runs(MonoBehaviour b) { return !b.mDestroyed && b.enabled && b.gameObject.activeInHierarchy; }

		public static void step()
		{
			Time.time += Time.deltaTime;
			Time.frameCount++;
			Input.beginFrame();
			foreach (MonoBehaviour b in sBehaviours.ToArray())
			{
				if (!b.mStarted && runs(b)) { b.mStarted = true; b.awake(); b.call("Start"); }
			}
			foreach (MonoBehaviour b in sBehaviours.ToArray())
			{
				// No FixedUpdate or LateUpdate is ever called here.
				if (b.mStarted && runs(b)) b.call("Update");
			}
			resumeCoroutines(false);
			resumeCoroutines(true);
			Input.endFrame();
			foreach (Object o in sToDestroy.ToArray()) finishDestroy(o);
			sToDestroy.Clear();
		}

		static void resumeCoroutines(bool endOfFrame)
		{
			foreach (Coroutine c in sCoroutines.ToArray())
			{
				// Coroutines of a deactivated object only pause and resume on reactivation,
				// whereas Unity stops them.
				if (c.mDone || c.mAtEndOfFrame != endOfFrame || c.mOwner.mDestroyed || !c.mOwner.gameObject.activeInHierarchy) continue;
				if (Time.time >= c.mWaitUntil) c.advance();
			}
			sCoroutines.RemoveAll(c => c.mDone || c.mOwner.mDestroyed);
		}

		internal static MethodInfo findMethod(Type type, string name)
		{
			string lKey = type.FullName + "." + name;
			MethodInfo m;
			if (sMethods.TryGetValue(lKey, out m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			sMethods[lKey] = m;
			return m;
		}

		internal static void destroy(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.mDestroyed || obj.mDestroyPending) return;
			obj.mDestroyPending = true;
			sToDestroy.Add(obj);
		}

		/// <summary>
		/// OnDestroy is never called here, unlike Unity.
		/// </summary>
		static void finishDestroy(Object obj)
		{
			if (obj.mDestroyed) return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = (Component)obj;
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && b.mAwoken && b.enabled && c.gameObject.activeInHierarchy) b.call("OnDisable");
				c.mDestroyed = true;
				c.gameObject.mComponents.Remove(c);
				sBehaviours.Remove(b);
				return;
			}
			if (go.activeInHierarchy)
				foreach (MonoBehaviour b in go.GetComponentsInChildren<MonoBehaviour>())
					if (b.mAwoken && b.enabled) b.call("OnDisable");
			go.transform.parent = null;
			markDestroyed(go);
		}
		static void markDestroyed(GameObject go)
		{
			foreach (Transform child in go.transform.mChildren.ToArray()) markDestroyed(child.gameObject);
			go.mDestroyed = true;
			foreach (Component c in go.mComponents)
			{
				c.mDestroyed = true;
				if (c is MonoBehaviour) sBehaviours.Remove((MonoBehaviour)c);
				if (c is Camera) sCameras.Remove((Camera)c);
			}
			sGameObjects.Remove(go);
		}

		/// <summary>Copies the hierarchy with its components and their serialized fields; references into the
		/// copied hierarchy point at the copies, others stay. Active copies are then woken.</summary>
		internal static GameObject clone(GameObject original, Transform parent)
		{
			Dictionary<Object, Object> lMap = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject lRoot = cloneObjects(original, parent, lMap);
			lRoot.transform.position = original.transform.position;
			lRoot.transform.rotation = original.transform.rotation;
			lRoot.transform.localScale = original.transform.lossyScale;
			foreach (KeyValuePair<Object, Object> pair in lMap)
				if (pair.Key is Component && !(pair.Key is Transform)) copyFields(pair.Key, pair.Value, lMap);
			if (lRoot.activeInHierarchy)
				foreach (MonoBehaviour b in lRoot.GetComponentsInChildren<MonoBehaviour>()) b.awake();
			return lRoot;
		}

		static GameObject cloneObjects(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject lCopy = new GameObject(original.name);
			lCopy.layer = original.layer;
			lCopy.tag = original.tag;
			lCopy.SetActive(original.activeSelf);
			map[original] = lCopy;
			map[original.transform] = lCopy.transform;
			Transform t = lCopy.transform;
			t.mParent = parent;
			if (parent != null) parent.mChildren.Add(t);
			t.localPosition = original.transform.localPosition;
			t.localRotation = original.transform.localRotation;
			t.localScale = original.transform.localScale;
			foreach (Component c in original.mComponents)
			{
				if (c is Transform || c.mDestroyed) continue;
				map[c] = lCopy.addComponent(c.GetType());
			}
			foreach (Transform child in original.transform.mChildren) cloneObjects(child.gameObject, t, map);
			return lCopy;
		}

		static void copyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for (Type type = from.GetType(); type != typeof(Component); type = type.BaseType)
			{
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					if (f.IsInitOnly || f.GetCustomAttribute<NonSerializedAttribute>() != null) continue;
					f.SetValue(to, mapValue(f.GetValue(from), map));
				}
			}
		}

		static object mapValue(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if (!ReferenceEquals(o, null)) { Object lCopy; return map.TryGetValue(o, out lCopy) ? lCopy : o; }
			Array a = value as Array;
			// Only arrays are copied; Lists and other serializable class instances stay shared
			// with the original, while Unity's Instantiate copies them.
			if (a == null) return value;
			Array lArray = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
			for (int i = 0; i < a.Length; i++) lArray.SetValue(mapValue(a.GetValue(i), map), i);
			return lArray;
		}
	}
}
