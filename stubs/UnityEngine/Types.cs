// Stand-in for the Unity engine (not the engine itself): the plain data and components the scripts set and read.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + -b;
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		/// <summary>Moves at most maxDistanceDelta towards target and lands exactly on it.</summary>
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var distance = (target - current).magnitude;
			return distance <= maxDistanceDelta || distance == 0 ? target : current + (target - current) * (maxDistanceDelta / distance);
		}
	}

	/// <summary>A rotation, kept here as Euler angles in degrees (0 to 360).</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles { get; private set; }
		public static Quaternion identity => new Quaternion();
		public static Quaternion Euler(Vector3 euler) =>
			new Quaternion { eulerAngles = new Vector3(Repeat(euler.x), Repeat(euler.y), Repeat(euler.z)) };
		static float Repeat(float angle) => ((angle % 360) + 360) % 360;
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }

		/// <summary>Takes a PNG: its width and height come from its header.</summary>
		internal void LoadPng(byte[] data)
		{
			// Only the width and height in the header are read and no pixels are decoded, unlike
			// Unity, which decodes the whole image into the texture.
			if (data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return;
			width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
			height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
		}
	}

	public class Sprite : Object { }
	public class AudioClip : Object { }

	public class Shader : Object
	{
		/// <summary>
		/// Any name gives a new shader here, unlike Unity, which returns null for a shader it
		/// cannot find.
		/// </summary>
		public static Shader Find(string name) => new Shader { name = name };
	}

	public class Material : Object
	{
		public Material(Shader shader) => this.shader = shader;
		public Shader shader { get; set; }
	}

	public class Renderer : Component
	{
		public Material material { get; set; } = new Material(Shader.Find("Standard"));
	}

	public class SkinnedMeshRenderer : Renderer { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class Rigidbody : Component
	{
		/// <summary>
		/// Starts false in this stub, unlike a Rigidbody added in Unity, whose gravity starts on.
		/// </summary>
		public bool useGravity { get; set; }
	}

	public class Collider : Component { }

	/// <summary>A contact with the other body.</summary>
	public class Collision
	{
		public Collision(Collider collider) => this.collider = collider;
		public Collider collider { get; }
		public GameObject gameObject => collider.gameObject;
	}

	public class CanvasGroup : Component
	{
		float value = 1;
		/// <summary>Kept within 0 to 1.</summary>
		public float alpha { get => value; set => this.value = Math.Clamp(value, 0, 1); }
	}

	public class GUITexture : Behaviour
	{
		/// <summary>The texture's rectangle on the screen, in pixels.</summary>
		public Rect pixelInset { get; set; }
		public bool HitTest(Vector2 screenPosition) => pixelInset.Contains(screenPosition);
	}
}
