// Stand-in for the UnityEngine game engine: only the types and members that GAircraft names.
// It renders, simulates and plays nothing; the engine's messages are sent by the example and tests.
using System;

namespace UnityEngine
{
	public class MonoBehaviour {}
	public class Rigidbody {}
	public class Transform {}
	public class AudioSource {}
	public class LineRenderer {}
	public class Material {}
	public class Renderer {}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute {}

	public struct Vector3
	{
		public float x, y, z;

		public static readonly Vector3 zero = new Vector3(0, 0, 0);
		public static readonly Vector3 one = new Vector3(1, 1, 1);
		public static readonly Vector3 forward = new Vector3(0, 0, 1);

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Vector2
	{
		public float x, y;
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static readonly Quaternion identity = new Quaternion { w = 1 };
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct LayerMask
	{
		public int value;

		public static implicit operator LayerMask(int value)
		{
			return new LayerMask { value = value };
		}
	}

	public enum KeyCode
	{
		A, B, D, E, F, G, Q, R, S, T, W, Z,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		KeypadPlus, KeypadMinus, LeftShift, LeftControl, Space, Tab, Delete
	}

	public static class Debug
	{
		/// <summary>
		/// Writes to standard output, which the tests capture. Unity's Debug.Log writes to the
		/// engine's console and log file instead.
		/// </summary>
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Time
	{
		public static float fixedDeltaTime = 0.02f;
	}
}
