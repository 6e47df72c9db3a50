// Stand-in for the Unity 4 engine's math types (UnityEngine): only the members src/ calls.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public static Vector3 one {
			get { return new Vector3(1f, 1f, 1f); }
		}

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public void Set(float newX, float newY, float newZ) {
			x = newX;
			y = newY;
			z = newZ;
		}
	}

	public static class Mathf {
		// t is clamped to 0..1.
		public static float Lerp(float from, float to, float t) {
			return from + (to - from) * Math.Max(0f, Math.Min(1f, t));
		}
	}

	public static class Random {
		private static System.Random generator = new System.Random();

		public static int seed {
			set { generator = new System.Random(value); }
		}

		// max is excluded.
		public static int Range(int min, int max) {
			return generator.Next(min, max);
		}
	}
}
