// Stand-in for Unity's smaller parts: Animation with clip timing, Animator, audio, lights, particles,
// renderers and materials (state only), immediate-mode GUI (recorded), coroutine yields and WWW.
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine
{
	public enum WrapMode { Default, Once, Loop, PingPong, ClampForever }

	public class AnimationState
	{
		public float speed = 1f, length = 1f;
		public WrapMode wrapMode;
	}

	public class Animation : Behaviour
	{
		// Clip lengths in seconds, set by the host's scene set-up.
		public Dictionary<string, float> clips = new Dictionary<string, float>();
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string clip;
		float started;

		internal override void OnCloned() { states = new Dictionary<string, AnimationState>(); }

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s) && clips.ContainsKey(name)) states[name] = s = new AnimationState { length = clips[name] };
				return s;
			}
		}

		public bool Play(string name)
		{
			if (!clips.ContainsKey(name)) { Debug.Log("The animation state " + name + " could not be played because it couldn't be found!"); return false; }
			if (IsPlaying(name)) return true;
			clip = name;
			started = Time.time;
			return true;
		}

		public bool IsPlaying(string name)
		{
			if (clip != name) return false;
			AnimationState s = this[name];
			return s.wrapMode == WrapMode.Loop || s.wrapMode == WrapMode.ClampForever || (Time.time - started) * s.speed < s.length - 1e-4f;
		}
	}

	public class Animator : Behaviour
	{
		public List<string> triggers = new List<string>();
		public Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetTrigger(string name) { triggers.Add(name); }
		public void SetBool(string name, bool value) { bools[name] = value; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute, isPlaying;
		/// <summary>
		/// Sets the flag even with no clip, and nothing ever clears it, unlike Unity, where
		/// isPlaying turns false when the clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class Camera : Behaviour { }

	public class Font : Object { }

	public class Shader : Object
	{
		/// <summary>
		/// Any name yields a new shader here; Unity returns null for a shader it cannot find.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Texture2D : Object
	{
		public byte[] bytes;
	}

	public class Material : Object
	{
		public Shader shader;
		public Texture2D mainTexture;
		public Material() { }
		public Material(Shader shader) { this.shader = shader; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material mat;
		public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
		internal override void OnCloned() { if (mat != null) mat = new Material { mainTexture = mat.mainTexture }; }
	}

	public class MeshRenderer : Renderer { }

	public class ParticleSystem : Component
	{
		public Color startColor;
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		// What OnGUI drew this frame.
		public static List<KeyValuePair<Rect, GUIStyle>> Drawn = new List<KeyValuePair<Rect, GUIStyle>>();
		/// <summary>
		/// Only the rect and style are recorded; the text is dropped and nothing is drawn.
		/// </summary>
		public static void Box(Rect position, string text, GUIStyle style) { Drawn.Add(new KeyValuePair<Rect, GUIStyle>(position, style)); }
	}

	public class Event
	{
		public static Event current = new Event();
		public Vector2 mousePosition;
	}

	public class YieldInstruction { }

	public class Coroutine : YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds, until;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// A real HTTP GET, done when made; HttpClient honours the http_proxy setting.
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
		public string url, text = "", error;
		public byte[] bytes = new byte[0];
		public bool isDone = true;

		public WWW(string url)
		{
			this.url = url;
			try
			{
				HttpResponseMessage answer = client.GetAsync(url).GetAwaiter().GetResult();
				bytes = answer.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
				if (answer.IsSuccessStatusCode) text = System.Text.Encoding.UTF8.GetString(bytes);
				else { error = (int)answer.StatusCode + " " + answer.ReasonPhrase; bytes = new byte[0]; }
			}
			catch (Exception e) { error = e.Message; }
			if (error != null) Debug.Log("WWW " + url + ": " + error);
		}

		/// <summary>
		/// Wraps the raw response bytes in a new texture on each read, with none of the image
		/// decoding Unity does.
		/// </summary>
		public Texture2D texture { get { return new Texture2D { name = url, bytes = bytes }; } }
	}
}
