// Stand-ins for two parts of Unity's Standard Assets, written from their callers in src/:
// cross-platform input with virtual buttons and axes that the host sets, and a 2D character whose
// Move moves its transform.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		static readonly Dictionary<string, int> downFrames = new Dictionary<string, int> ();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();

		// The button counts as pressed down in the coming frame only.
		public static void SetButtonDown (string name)
		{
			downFrames [name] = Time.frameCount + 1;
		}

		public static void SetAxis (string name, float value)
		{
			axes [name] = value;
		}

		public static bool GetButtonDown (string name)
		{
			int frame;
			return downFrames.TryGetValue (name, out frame) && frame == Time.frameCount;
		}

		public static float GetAxis (string name)
		{
			float value;
			axes.TryGetValue (name, out value);
			return value;
		}
	}
}

namespace UnityStandardAssets._2D
{
	public class PlatformerCharacter2D : MonoBehaviour
	{
		const float speed = 10f, crouchSpeed = 3f, jumpHeight = 2f;

		// Sideways by the input, slower while crouching; upwards on a jump.
		public void Move (float move, bool crouch, bool jump)
		{
			Vector3 p = transform.position;
			transform.position = new Vector3 (p.x + move * (crouch ? crouchSpeed : speed) * Time.deltaTime, p.y + (jump ? jumpHeight : 0f), p.z);
		}
	}
}
