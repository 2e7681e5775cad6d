// Stand-in for the Unity engine (not Unity's code): 2D physics, camera, render data, animator, sound and
// particles, as plain data the host can read, with the few rules the scripts rely on.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>Moves its object by velocity in each fixed step; no gravity.</summary>
	public sealed class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		internal virtual Bounds box => new Bounds(transform.position, new Vector3());
	}

	public sealed class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		internal override Bounds box
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return new Bounds(transform.position + new Vector3(offset.x * s.x, offset.y * s.y), new Vector3(size.x * System.Math.Abs(s.x), size.y * System.Math.Abs(s.y)));
			}
		}
	}

	public static class Physics2D
	{
		/// <summary>An enabled collider that holds the point, else null.</summary>
		public static Collider2D OverlapPoint(Vector2 point) =>
			Colliders().FirstOrDefault(c => point.x >= c.box.min.x && point.x <= c.box.max.x && point.y >= c.box.min.y && point.y <= c.box.max.y);

		static List<Collider2D> Colliders() => Engine.Live<Collider2D>().Where(c => c.enabled).ToList();

		static bool Overlap(Bounds a, Bounds b) => a.min.x < b.max.x && a.max.x > b.min.x && a.min.y < b.max.y && a.max.y > b.min.y;

		static bool HasBody(Collider2D c)
		{
			for (Transform t = c.transform; t != null; t = t.parent)
				if (t.GetComponent<Rigidbody2D>() != null) return true;
			return false;
		}

		/// <summary>One fixed step: bodies move, then pairs that start to overlap get OnTriggerEnter2D on both sides.</summary>
		internal static void Step()
		{
			foreach (Rigidbody2D body in Engine.Live<Rigidbody2D>())
				body.transform.position = body.transform.position + (Vector3)(body.velocity * Engine.FixedStep);
			List<Collider2D> all = Colliders();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider2D a = all[i], b = all[j];
					if (!(a.isTrigger || b.isTrigger) || !(HasBody(a) || HasBody(b)) || !Overlap(a.box, b.box)) continue;
					now.Add((a, b));
					if (Engine.touching.Contains((a, b))) continue;
					Engine.SendTrigger(a.gameObject, b);
					Engine.SendTrigger(b.gameObject, a);
				}
			Engine.touching = now;
		}
	}

	public sealed class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>The live camera tagged MainCamera.</summary>
		public static Camera main => Engine.Live<Camera>().FirstOrDefault(c => c.gameObject.tag == "MainCamera");

		/// <summary>Maps screen pixels (origin bottom left) onto the orthographic view.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float h = orthographicSize, w = h * Screen.width / Screen.height;
			return new Vector3(c.x + (p.x / Screen.width * 2 - 1) * w, c.y + (p.y / Screen.height * 2 - 1) * h, c.z + p.z);
		}
	}

	public class Renderer : Component
	{
		public int sortingOrder;
		internal virtual Vector2 size => new Vector2();

		/// <summary>Centred on the transform, sized by the sprite times the scale.</summary>
		public Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return new Bounds(transform.position, new Vector3(size.x * System.Math.Abs(s.x), size.y * System.Math.Abs(s.y)));
			}
		}
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		internal override Vector2 size => sprite == null ? new Vector2() : sprite.size;
	}

	/// <summary>Keeps the parameters set on it; the host reads them.</summary>
	public sealed class Animator : Behaviour
	{
		public HashSet<string> triggers = new HashSet<string>();
		public Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetTrigger(string name) => triggers.Add(name);
		public void SetBool(string name, bool value) => bools[name] = value;
		public void SetFloat(string name, float value) => floats[name] = value;

		internal override Component Clone()
		{
			var a = (Animator)base.Clone();
			a.triggers = new HashSet<string>(triggers);
			a.bools = new Dictionary<string, bool>(bools);
			a.floats = new Dictionary<string, float>(floats);
			return a;
		}
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float time;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Pause() => isPlaying = false;

		/// <summary>No speaker here: the clip's name and volume are printed.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) =>
			Engine.Print("Sound: " + (clip == null ? "(none)" : clip.name) + " at volume " + volume);
	}

	public sealed class ParticleSystem : Component
	{
		public bool enableEmission;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public sealed class GUIText : Behaviour
	{
		public string text = "";
	}

	/// <summary>Named blank assets.</summary>
	public class Asset : Object
	{
		public Asset(string name) { this.name = name; }
	}

	public sealed class AudioClip : Asset { public AudioClip(string name) : base(name) { } }
	public class Texture : Asset { public Texture(string name) : base(name) { } }
	public sealed class Texture2D : Texture { public Texture2D(string name) : base(name) { } }
	public sealed class Font : Asset { public Font(string name) : base(name) { } }

	/// <summary>A blank placeholder sprite whose size the host sets.</summary>
	public sealed class Sprite : Asset
	{
		public Vector2 size;
		public Sprite(string name, Vector2 size) : base(name) { this.size = size; }
	}
}
