// Stand-in for the Unity engine: the GUI's transform, a move and a scale (the menus rotate nothing).
namespace UnityEngine;

public struct Matrix4x4
{
	private Vector3 position, scale;

	/// <summary>
	/// The rotation is ignored, unlike Unity's TRS.
	/// </summary>
	public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { position = pos, scale = s };

	// the point that this matrix takes to screenPoint
	internal Vector3 Inverse (Vector3 screenPoint) => new Vector3((screenPoint.x - position.x) / scale.x, (screenPoint.y - position.y) / scale.y, 0);
}
