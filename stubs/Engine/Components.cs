// Stand-in of the engine's built-in components (not the engine): physics bodies and contacts,
// camera, renderers, materials, textures and sound. Nothing is simulated or drawn; the host
// delivers contacts, and a played sound is printed.
using System;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1f;
		/// <summary>Changes the velocity as the force does over one physics step.</summary>
		public void AddForce (Vector3 force) { velocity = velocity + force * (Time.fixedDeltaTime / mass); }
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1f;
		public void AddForce (Vector2 force) { velocity = velocity + force * (Time.fixedDeltaTime / mass); }
	}

	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
	}
	public class BoxCollider : Collider { }
	public class Collider2D : Component
	{
		public bool enabled = true, isTrigger;
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	/// <summary>A contact with another object, as the host delivers it.</summary>
	public class Collision
	{
		public GameObject gameObject { get; private set; }
		public ContactPoint[] contacts { get; private set; }
		public Collision (GameObject other, Vector3 point)
		{
			gameObject = other;
			contacts = new[] { new ContactPoint { point = point } };
		}
	}

	public class Collision2D
	{
		public GameObject gameObject { get; private set; }
		public Rigidbody2D rigidbody { get { return gameObject.GetComponent<Rigidbody2D> (); } }
		public Collision2D (GameObject other) { gameObject = other; }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
	}

	public class Texture : Object
	{
		public int width, height;
	}
	public class Texture2D : Texture
	{
		public Texture2D (int width, int height) { this.width = width; this.height = height; }
	}

	public class Shader : Object
	{
		public static Shader Find (string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		public Shader shader;
		public Texture mainTexture;
		public Material (Shader shader) { this.shader = shader; }
	}

	public class SpriteRenderer : Component
	{
		public Color color = Color.white;
	}

	public class SkinnedMeshRenderer : Component
	{
		Material m;
		public Material material { get { return m ?? (m = new Material (Shader.Find ("Standard"))); } set { m = value; } }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public void Play () { PlayOneShot (clip); }
		public void PlayOneShot (AudioClip c) { Debug.Log ("[sound] " + (c == null ? "none" : c.name)); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}
