// Stand-in for the Unity engine: a point or a move in space.
using System;

namespace UnityEngine;

public struct Vector3
{
	public float x, y, z;

	public Vector3 (float x, float y, float z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public static Vector3 zero => new Vector3(0, 0, 0);
	public static Vector3 one => new Vector3(1, 1, 1);
	public static Vector3 forward => new Vector3(0, 0, 1);

	public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator - (Vector3 a, Vector3 b) => a + b * -1;
	public static Vector3 operator * (Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

	// a step of at most maxDistanceDelta from current to target
	public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
	{
		var move = target - current;
		var distance = (float)Math.Sqrt(move.x * move.x + move.y * move.y + move.z * move.z);
		return distance <= maxDistanceDelta ? target : current + move * (maxDistanceDelta / distance);
	}

	public override string ToString () => $"({x}, {y}, {z})";
}
