// Stand-in for the Unity engine's built-in components: orthographic Camera, GUIText, GUITexture,
// textures and materials, Renderer, Animation, audio (printed, the speaker's stand-in) and box
// colliders with ray casts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's camera, GUI, renderer, animation, audio and box-collider components; audio
	/// only prints.
	/// </summary>
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Material() { }
		public Material(Material source) { name = source.name; color = source.color; }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public int cullingMask = -1;

		/// <summary>The first active camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (Camera c in allCameras) if (c.gameObject.tag == "MainCamera") return c;
				return null;
			}
		}
		public static Camera[] allCameras
		{
			get { return Engine.sCameras.FindAll(c => !c.mDestroyed && c.enabled && c.gameObject.activeInHierarchy).ToArray(); }
		}
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x / Screen.width * 2 - 1) * orthographicSize * aspect,
				c.y + (p.y / Screen.height * 2 - 1) * orthographicSize, c.z + p.z);
		}
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(((p.x - c.x) / (orthographicSize * aspect) + 1) / 2,
				((p.y - c.y) / orthographicSize + 1) / 2, p.z - c.z);
		}
	}

	/// <summary>Marks a camera that draws the GUI elements of its layers.</summary>
	public class GUILayer : Behaviour { }

	public class GUIElement : Behaviour
	{
		public Color color = Color.white;

		/// <summary>Shown when enabled, active and on a layer that an active camera draws.</summary>
		public bool isShown()
		{
			// Any camera with this layer in its culling mask counts, GUILayer or not, whereas
			// Unity needs a GUILayer on the camera.
			if (!enabled || !gameObject.activeInHierarchy) return false;
			foreach (Camera c in Camera.allCameras)
				if ((c.cullingMask & (1 << gameObject.layer)) != 0) return true;
			return false;
		}
	}

	public class GUIText : GUIElement
	{
		public string text = string.Empty;
	}

	/// <summary>Placed at its transform's position in screen fractions, plus pixelInset in pixels.</summary>
	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Rect pixelInset;

		public Rect screenRect
		{
			get
			{
				// Size comes only from pixelInset; Unity also sizes the texture by
				// transform.localScale as screen fractions.
				Vector3 p = transform.position;
				return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
			}
		}
		public bool HitTest(Vector3 screenPosition) { return isShown() && screenRect.Contains(screenPosition); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		[SerializeField] Material mMaterial;
		Material mOwnMaterial;

		public Material sharedMaterial { get { return mMaterial; } set { mMaterial = value; } }
		/// <summary>Reading it gives this renderer its own copy first, so a colour change stays on it.</summary>
		public Material material
		{
			get
			{
				if (mMaterial != null && !ReferenceEquals(mMaterial, mOwnMaterial)) mMaterial = mOwnMaterial = new Material(mMaterial);
				return mMaterial;
			}
			set { mMaterial = value; }
		}
	}
	public class SkinnedMeshRenderer : Renderer { }

	public class Animation : Behaviour
	{
		/// <summary>The clip last played.</summary>
		public string playingClip { get; private set; }
		/// <summary>
		/// Nothing animates, and an unknown clip still returns true, where Unity returns false.
		/// </summary>
		public bool Play(string clipName) { playingClip = clipName; return true; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; Console.WriteLine("[audio] play " + (clip == null ? "" : clip.name)); }
		public void Stop() { if (isPlaying) Console.WriteLine("[audio] stop " + (clip == null ? "" : clip.name)); isPlaying = false; }
		public void PlayOneShot(AudioClip oneShot) { Console.WriteLine("[audio] play " + oneShot.name); }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		/// <summary>
		/// Unlike Unity's Ray, the direction is not normalized, so hit distances scale with its
		/// length.
		/// </summary>
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public virtual bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) { hit = new RaycastHit(); return false; }
	}

	/// <summary>An axis-aligned box around the transform's position, scaled with it; rotation is left out.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		public override bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			if (!enabled || !gameObject.activeInHierarchy) return false;
			Vector3 s = transform.lossyScale;
			Vector3 c = transform.position + Vector3.Scale(s, center);
			Vector3 h = Vector3.Scale(s, size) / 2;
			// A ray starting inside the box hits at distance 0, while Unity does not report
			// colliders that contain the ray's origin.
			float lNear = 0, lFar = maxDistance;
			if (!slab(ray.origin.x, ray.direction.x, c.x - Math.Abs(h.x), c.x + Math.Abs(h.x), ref lNear, ref lFar)) return false;
			if (!slab(ray.origin.y, ray.direction.y, c.y - Math.Abs(h.y), c.y + Math.Abs(h.y), ref lNear, ref lFar)) return false;
			if (!slab(ray.origin.z, ray.direction.z, c.z - Math.Abs(h.z), c.z + Math.Abs(h.z), ref lNear, ref lFar)) return false;
			hit.collider = this;
			hit.distance = lNear;
			hit.point = ray.origin + ray.direction * lNear;
			return true;
		}

		static bool slab(float origin, float dir, float min, float max, ref float near, ref float far)
		{
			if (Math.Abs(dir) < 1e-9f) return origin >= min && origin <= max;
			float t1 = (min - origin) / dir, t2 = (max - origin) / dir;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}
	}

	public static class Physics
	{
		/// <summary>The nearest hit among the active, enabled colliders.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			bool lFound = false;
			foreach (GameObject go in Engine.sGameObjects)
			{
				Collider c = go.GetComponent<Collider>();
				RaycastHit lHit;
				if (c != null && c.Raycast(ray, out lHit, maxDistance) && (!lFound || lHit.distance < hitInfo.distance))
				{
					hitInfo = lHit;
					lFound = true;
				}
			}
			return lFound;
		}
	}
}
