// A plain stand-in for the Unity engine, its math handed on to System.Numerics.
using System;
using System.Numerics;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new();
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => N.Vector3.Lerp(a, b, Math.Clamp(t, 0, 1));
		public static implicit operator N.Vector3(Vector3 v) => new(v.x, v.y, v.z);
		public static implicit operator Vector3(N.Vector3 v) => new(v.X, v.Y, v.Z);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public static class Mathf {
		/// <summary>
		/// Negative t gives other values than in Unity, which wraps t into 0 to 2*length first.
		/// </summary>
		public static float PingPong(float t, float length) => length - Math.Abs(t % (2 * length) - length);
	}

	public static class Time {
		/// <summary>
		/// Writable fields advanced by Flight.Run; Unity's time and deltaTime are read-only and set
		/// by the engine.
		/// </summary>
		public static float time, deltaTime, fixedDeltaTime = 0.02f, timeScale = 1;
	}

	public class GameObject {
		public string name;
		public Transform transform;
		Component[] components = [];
		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
		}
		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components = [.. components, component];
			return component;
		}
		/// <summary>
		/// If no component has the method, nothing happens; Unity by default logs an error for a
		/// missing receiver.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (var component in components)
				component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
					?.Invoke(component, value == null ? null : new[] { value });
		}
	}

	public class Component {
		public GameObject gameObject;
		public string name => gameObject.name;
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component {}

	public class Collider : Component {}

	public class Transform : Component {
		public Vector3 position;
		Quaternion rotation = Quaternion.Identity;
		public Vector3 localPosition { get => position; set => position = value; }
		public Vector3 up => Turn(0, 1, 0);
		public Vector3 eulerAngles { get {
			var forward = Turn(0, 0, 1);
			return new Vector3(Degrees(MathF.Asin(-forward.Y)), Degrees(MathF.Atan2(forward.X, forward.Z)), Degrees(MathF.Atan2(Turn(1, 0, 0).Y, up.y)));
		} }
		N.Vector3 Turn(float x, float y, float z) => N.Vector3.Transform(new(x, y, z), rotation);
		static float Degrees(float radians) => (radians * 180 / MathF.PI + 360) % 360;
		public void Rotate(float x, float y, float z) =>
			rotation *= Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180);
		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			var turn = Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis), angle * MathF.PI / 180);
			position = point + N.Vector3.Transform(position - (N.Vector3)point, turn);
			rotation = turn * rotation;
		}
		public Vector3 TransformPoint(float x, float y, float z) => position + Turn(x, y, z);
		public void LookAt(Transform target) => LookAt(target, new Vector3(0, 1, 0));
		public void LookAt(Transform target, Vector3 worldUp) =>
			rotation = Quaternion.CreateFromRotationMatrix(Matrix4x4.CreateWorld(position, position - (N.Vector3)target.position, worldUp));
	}
}
