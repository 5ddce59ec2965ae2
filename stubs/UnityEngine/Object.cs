// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with Instantiate cloning hierarchies as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's object model: destroyed objects compare equal to null, GameObjects own
	/// their components with the Transform first, active flags pass down the hierarchy, and Awake,
	/// Start, Update and OnDisable are called by reflection.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	public class Object
	{
		string mName = string.Empty;
		internal bool mDestroyed;
		internal bool mDestroyPending;

		public virtual string name { get { return mName; } set { mName = value; } }

		static bool isNull(Object o) { return ReferenceEquals(o, null) || o.mDestroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (isNull(a) || isNull(b)) return isNull(a) && isNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !isNull(o); }
		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>Destroys a GameObject or a Component at the end of the frame.</summary>
		public static void Destroy(Object obj) { Engine.destroy(obj); }
		public static void DestroyObject(Object obj) { Engine.destroy(obj); }

		/// <summary>The components of that type on active objects.</summary>
		public static T[] FindObjectsOfType<T>() where T : Component
		{
			List<T> lFound = new List<T>();
			foreach (GameObject go in Engine.sGameObjects)
				if (!go.mDestroyed && go.activeInHierarchy) lFound.AddRange(go.GetComponents<T>());
			return lFound.ToArray();
		}

		/// <summary>
		/// Only GameObjects can be cloned; passing a component throws InvalidCastException, whereas
		/// Unity clones its object and returns the copied component.
		/// </summary>
		public static Object Instantiate(Object original) { return Engine.clone((GameObject)original, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject lClone = Engine.clone((GameObject)original, null);
			lClone.transform.position = position;
			lClone.transform.rotation = rotation;
			return lClone;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> mComponents = new List<Component>();
		[SerializeField] bool mActiveSelf = true;
		public int layer;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			Engine.sGameObjects.Add(this);
			addComponent(typeof(Transform));
		}

		public Transform transform { get { return (Transform)mComponents[0]; } }
		public bool activeSelf { get { return mActiveSelf; } }
		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
					if (!t.gameObject.mActiveSelf) return false;
				return true;
			}
		}
		public GameObject gameObject { get { return this; } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public void SetActive(bool value)
		{
			if (value == mActiveSelf) return;
			bool lWasActive = activeInHierarchy;
			if (lWasActive && !value)
				foreach (MonoBehaviour b in GetComponentsInChildren<MonoBehaviour>()) if (b.enabled) b.call("OnDisable");
			mActiveSelf = value;
			// Activation calls Awake only; OnEnable is never sent here, unlike Unity.
			if (!lWasActive && activeInHierarchy)
				foreach (MonoBehaviour b in GetComponentsInChildren<MonoBehaviour>()) b.awake();
		}

		internal Component addComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.mGameObject = this;
			mComponents.Add(c);
			if (c is MonoBehaviour) Engine.sBehaviours.Add((MonoBehaviour)c);
			if (c is Camera) Engine.sCameras.Add((Camera)c);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			T c = (T)addComponent(typeof(T));
			MonoBehaviour b = c as MonoBehaviour;
			// Unity would also call OnEnable at this point.
			if (b != null && activeInHierarchy) b.awake();
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in mComponents)
				if (!c.mDestroyed && c is T) return c as T;
			return null;
		}

		public T[] GetComponents<T>() where T : class
		{
			List<T> lFound = new List<T>();
			foreach (Component c in mComponents)
				if (!c.mDestroyed && c is T) lFound.Add(c as T);
			return lFound.ToArray();
		}

		public T GetComponentInChildren<T>() where T : class
		{
			T[] lAll = GetComponentsInChildren<T>();
			return lAll.Length > 0 ? lAll[0] : null;
		}

		/// <summary>Components on this object and its descendants, depth first; inactive objects are skipped
		/// unless includeInactive is set.</summary>
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : class
		{
			List<T> lFound = new List<T>();
			collect(this, includeInactive, lFound);
			return lFound.ToArray();
		}
		static void collect<T>(GameObject go, bool includeInactive, List<T> found) where T : class
		{
			if (!includeInactive && !go.activeInHierarchy) return;
			foreach (Component c in go.mComponents)
				if (!c.mDestroyed && c is T) found.Add(c as T);
			foreach (Transform child in go.transform.mChildren) collect(child.gameObject, includeInactive, found);
		}

		/// <summary>The first active object with this name, or null.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.sGameObjects)
				if (!go.mDestroyed && go.name == name && go.activeInHierarchy) return go;
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject mGameObject;
		public GameObject gameObject { get { return mGameObject; } }
		public Transform transform { get { return mGameObject.transform; } }
		public override string name { get { return mGameObject.name; } set { mGameObject.name = value; } }
		public T GetComponent<T>() where T : class { return mGameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() where T : class { return mGameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : class { return mGameObject.GetComponentsInChildren<T>(includeInactive); }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		/// <summary>The legacy flag of the whole object.</summary>
		public bool active { get { return mGameObject.activeSelf; } set { mGameObject.SetActive(value); } }
	}

	public class Behaviour : Component
	{
		[SerializeField] bool mEnabled = true;
		public bool enabled
		{
			get { return mEnabled; }
			set
			{
				// Enabling sends no OnEnable here, unlike Unity.
				if (mEnabled == value) return;
				mEnabled = value;
				MonoBehaviour b = this as MonoBehaviour;
				if (!value && b != null && b.mAwoken && gameObject.activeInHierarchy) b.call("OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool mAwoken;
		internal bool mStarted;
		internal readonly int mOrder = Engine.sNextOrder++;

		internal void awake()
		{
			if (mAwoken || mDestroyed) return;
			mAwoken = true;
			call("Awake");
		}

		/// <summary>Calls the most derived parameterless method of that name, whatever its access.</summary>
		internal void call(string method)
		{
			MethodInfo m = Engine.findMethod(GetType(), method);
			if (m == null) return;
			try { m.Invoke(this, null); }
			catch (TargetInvocationException e) { Engine.logException(e.InnerException); }
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			// Starts even on an inactive object, where Unity refuses and logs an error.
			Coroutine c = new Coroutine(this, routine);
			Engine.sCoroutines.Add(c);
			c.advance();
			return c;
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		internal Transform mParent;
		internal List<Transform> mChildren = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return mParent; }
			set
			{
				Vector3 lPos = position;
				Quaternion lRot = rotation;
				Vector3 lScale = lossyScale;
				if (mParent != null) mParent.mChildren.Remove(this);
				mParent = value;
				if (value != null) value.mChildren.Add(this);
				position = lPos;
				rotation = lRot;
				Vector3 lParentScale = value == null ? Vector3.one : value.lossyScale;
				localScale = new Vector3(lScale.x / lParentScale.x, lScale.y / lParentScale.y, lScale.z / lParentScale.z);
			}
		}
		public Transform root { get { return mParent == null ? this : mParent.root; } }
		public Transform GetChild(int index) { return mChildren[index]; }

		public Vector3 lossyScale { get { return mParent == null ? localScale : Vector3.Scale(mParent.lossyScale, localScale); } }
		public Quaternion rotation
		{
			get { return mParent == null ? localRotation : mParent.rotation * localRotation; }
			set { localRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
		}
		public Vector3 position
		{
			get { return mParent == null ? localPosition : mParent.TransformPoint(localPosition); }
			set { localPosition = mParent == null ? value : mParent.InverseTransformPoint(value); }
		}
		public Vector3 TransformPoint(Vector3 local) { return position + rotation * Vector3.Scale(lossyScale, local); }
		public Vector3 InverseTransformPoint(Vector3 world)
		{
			Vector3 p = Quaternion.Inverse(rotation) * (world - position);
			Vector3 s = lossyScale;
			return new Vector3(p.x / s.x, p.y / s.y, p.z / s.z);
		}
		/// <summary>Turns by the given degrees in local space.</summary>
		public void Rotate(Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles); }
	}
}
