// Stand-in for the Unity engine: draws nothing, keeps a line for each thing drawn in the last frame, and answers clicks.
using System.Collections.Generic;

namespace UnityEngine;

public static class GUI
{
	public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one);
	public static readonly List<string> drawn = new List<string>();
	private static GUISkin current;

	// null gives the default skin
	public static GUISkin skin { get => current ??= new GUISkin(); set => current = value; }

	public static bool Button (Rect position, string text) => Button(position, text, skin.button);

	// true in the frame of a click inside it, which it then uses
	public static bool Button (Rect position, string text, GUIStyle style)
	{
		Draw("Button", position, (text + " " + style?.name).Trim());
		if (Input.click is not Vector3 point || !position.Contains(matrix.Inverse(point)))
			return false;
		Input.click = null;
		return true;
	}

	public static void Box (Rect position, string text, GUIStyle style) => Draw("Box", position, (text + " " + style?.name).Trim());

	/// <summary>
	/// The style is ignored here; Unity draws the label with it.
	/// </summary>
	public static void Label (Rect position, string text, GUIStyle style) => Draw("Label", position, text);

	public static void DrawTexture (Rect position, Texture image) => Draw("DrawTexture", position, image?.name);

	private static void Draw (string kind, Rect position, string what) => drawn.Add(kind + " " + position + " " + what);
}
