// Stand-in for Unity's built-in components and assets: Camera, Renderer and Material, Light, LensFlare, Animation, Rigidbody, Collider, audio; none renders or simulates, each holds its values and logs what it is asked to play.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum TransparencySortMode { Default, Perspective, Orthographic }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public TransparencySortMode transparencySortMode;

		internal static List<Camera> allEnabled()
		{
			List<Camera> list = new List<Camera>();
			foreach (GameObject go in PlayerLoop.objects)
				if (go.activeInHierarchy) foreach (Component c in go.components) if (c is Camera && ((Camera)c).enabled) list.Add((Camera)c);
			return list;
		}

		// The first enabled camera tagged MainCamera.
		public static Camera main
		{
			get
			{
				foreach (Camera c in allEnabled()) if (c.tag == "MainCamera") return c;
				return null;
			}
		}

		public static void SetupCurrent(Camera cur) { Debug.Log("Camera.SetupCurrent " + cur.name); }

		// Perspective: screen x, y in pixels; z the distance in front of the camera.
		Vector3 ViewDirection(Vector3 screen)
		{
			float tan = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float aspect = (float)Screen.width / Screen.height;
			return new Vector3((2f * screen.x / Screen.width - 1f) * tan * aspect, (2f * screen.y / Screen.height - 1f) * tan, 1f);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return transform.position + transform.rotation * (ViewDirection(position) * position.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 dir = ViewDirection(position);
			return new Ray(transform.position + transform.rotation * (dir * nearClipPlane), transform.rotation * dir);
		}
	}

	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
	}

	public class Shader : Object { }

	public class Material : Object
	{
		public Shader shader;
		public Texture mainTexture;
		public Material(Shader shader) { this.shader = shader; }
		public void SetTexture(string propertyName, Texture texture) { Debug.Log("Material.SetTexture " + propertyName + " " + (texture == null ? "null" : texture.name)); }
		public void SetFloat(string propertyName, float value) { Debug.Log("Material.SetFloat " + propertyName + " " + value); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material[] sharedMaterials = { new Material(null) };
		Renderer materialsOwner;
		// As in Unity, the first read gives this renderer its own copies (a clone's too), so a change reaches no other renderer.
		public Material[] materials
		{
			get
			{
				if (materialsOwner != this) { sharedMaterials = Array.ConvertAll(sharedMaterials, m => m == null ? null : (Material)m.ShallowCopy()); materialsOwner = this; }
				return sharedMaterials;
			}
		}
		public Material material { get { return materials[0]; } set { materials[0] = value; } }
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
		public float range = 10f;
	}

	public class LensFlare : Behaviour
	{
		public float brightness = 1f;
	}

	public class Animation : Behaviour
	{
		public WrapMode wrapMode;
		/// <summary>
		/// This only logs and always returns true; Unity plays the clip and returns false when
		/// there is none by that name.
		/// </summary>
		public bool Play(string animation) { Debug.Log("Animation.Play " + animation + " on " + name); return true; }
		public void CrossFade(string animation) { Debug.Log("Animation.CrossFade " + animation + " on " + name); }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public bool freezeRotation;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// This only logs; no sound plays, unlike in Unity.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { Debug.Log("AudioSource.PlayOneShot " + (clip == null ? "null" : clip.name)); }
	}

	public static class Graphics
	{
		/// <summary>
		/// This only logs and leaves dest untouched; Unity draws source through the material into
		/// dest.
		/// </summary>
		public static void Blit(RenderTexture source, RenderTexture dest, Material mat) { Debug.Log("Graphics.Blit"); }
	}

	public static class GUI
	{
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

		// True when the left button went down inside the rect (GUI space: origin top left) this frame.
		public static bool Button(Rect position, string text)
		{
			// This fires on the press; Unity's GUI.Button returns true on release inside the rect.
			// Screen y is flipped, so mouse y 700 on a 720-high screen is GUI y 20.
			Vector3 m = Input.mousePosition;
			return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(m.x, Screen.height - m.y));
		}

		public static void DrawTexture(Rect position, Texture image) { Debug.Log("GUI.DrawTexture " + (image == null ? "null" : image.name)); }
		public static void Label(Rect position, Texture image) { Debug.Log("GUI.Label " + (image == null ? "null" : image.name)); }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			float r = angle * Mathf.Deg2Rad, c = (float)Math.Cos(r), s = (float)Math.Sin(r);
			Matrix4x4 m = Matrix4x4.identity;
			m.m00 = c; m.m01 = -s; m.m10 = s; m.m11 = c;
			m.m03 = pivotPoint.x - c * pivotPoint.x + s * pivotPoint.y;
			m.m13 = pivotPoint.y - s * pivotPoint.x - c * pivotPoint.y;
			GUI.matrix = m * GUI.matrix;
		}
	}
}
