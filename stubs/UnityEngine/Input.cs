// Stands in for the Unity engine: immediate-mode GUI and input, kept to what the game's scripts,
// the start and the tests call.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Records each box and button drawn in the frame; a button is pressed in the frame in which the
	/// user clicks the control drawn with its style.
	/// </summary>
	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static int depth;
		public static string clicked;
		public static List<string> drawn = new List<string>();

		public static void Box(Rect position, string text, GUIStyle style)
		{
			drawn.Add(style.name + ": " + text);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Box(position, text, style);
			return style.name == clicked;
		}
	}

	/// <summary>The event that OnGUI handles; here OnGUI runs once a frame, as the repaint.</summary>
	public class Event
	{
		public static Event current = new Event();
		public EventType type = EventType.Repaint;
	}

	public enum EventType
	{
		Repaint
	}

	public class GUIStyle
	{
		public string name;
	}

	public struct Rect
	{
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public struct Touch
	{
		public Vector2 position;
	}

	/// <summary>
	/// Axes and touches are held until the user lets go; a tapped key is down and up in one frame.
	/// Touches count in screen pixels from the bottom-left.
	/// </summary>
	public static class Input
	{
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static List<Vector2> heldTouches = new List<Vector2>();
		public static KeyCode? tapped;

		public static int touchCount => heldTouches.Count;

		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0f;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return tapped == key;
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return tapped == key;
		}

		public static Touch GetTouch(int index)
		{
			return new Touch { position = heldTouches[index] };
		}
	}
}
