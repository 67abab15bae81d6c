// Stand-ins for Unity's built-in components and assets (Unity can't run here): colliders, sound,
// animation, navigation and art. There is no sound device, renderer or navigation mesh: a sound
// is printed by the host, art is a named blank, and a path is the straight line to the target.
using System.Collections.Generic;

namespace UnityEngine {
	public class Collider : Component {
	}

	public class BoxCollider : Collider {
	}

	public class SphereCollider : Collider {
	}

	public class CapsuleCollider : Collider {
	}

	public class Texture : Object {
		public int width, height;
	}

	public class Texture2D : Texture {
		public Texture2D (int width, int height) {
			this.width = width;
			this.height = height;
		}
	}

	public class Font : Object {
	}

	public class AudioClip : Object {
	}

	public class AnimationClip : Object {
		public float length;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;

		public void Play () {
			Engine.Play (clip);
		}

		public void PlayOneShot (AudioClip clip) {
			Engine.Play (clip);
		}
	}

	// One state a clip, by the clip's name; the first clip's state is current until Play
	public class Animator : Behaviour {
		public AnimationClip[] clips = new AnimationClip[0];
		AnimationClip current;
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public bool GetBool (string name) {
			bools.TryGetValue (name, out bool value);
			return value;
		}

		public void SetBool (string name, bool value) {
			bools[name] = value;
		}

		public void Play (string stateName) {
			current = System.Array.Find (clips, c => c.name == stateName) ?? current;
		}

		public AnimatorClipInfo[] GetCurrentAnimatorClipInfo (int layerIndex) {
			AnimationClip clip = current ?? (clips.Length > 0 ? clips[0] : null);
			return clip == null ? new AnimatorClipInfo[0] : new[] { new AnimatorClipInfo { clip = clip } };
		}
	}

	public struct AnimatorClipInfo {
		public AnimationClip clip;
	}

	public class Animation : Behaviour {
		public AnimationClip clip;
		readonly Dictionary<string, AnimationClip> states = new Dictionary<string, AnimationClip> ();
		string playing;

		public void AddClip (AnimationClip clip, string newName) {
			states[newName] = clip;
		}

		public bool Play (string animation) {
			if (!states.ContainsKey (animation))
				return false;
			playing = animation;
			return true;
		}

		public void CrossFade (string animation) {
			Play (animation);
		}

		public bool IsPlaying (string name) {
			return playing == name;
		}
	}

	public class NavMeshAgent : Behaviour {
		public bool CalculatePath (Vector3 targetPosition, NavMeshPath path) {
			path.corners = new[] { transform.position, targetPosition };
			return true;
		}
	}

	public class NavMeshPath {
		public Vector3[] corners { get; internal set; } = new Vector3[0];
	}
}
