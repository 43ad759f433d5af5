using System.Collections.Generic;
using UnityEngine;

namespace TouchControlsKit
{
	/// <summary>
	/// Keeps the latest ControllerData of each on-screen controller by its name, for scripts to read.
	/// </summary>
	public static class InputManager
	{
		static Dictionary<string, ControllerData> controllers = new Dictionary<string, ControllerData>();
		static Dictionary<string, int> pressFrames = new Dictionary<string, int>();

		/// <summary>
		/// Called by a controller each frame; pressed is true in the frame in which its touch began.
		/// </summary>
		internal static void SetControllerData(ControllerData data, bool pressed)
		{
			controllers[data.myName] = data;
			if (pressed)
			{
				pressFrames[data.myName] = Time.frameCount;
			}
		}

		/// <summary>
		/// "Horizontal" gives axisX and "Vertical" axisY; a controller not heard of gives 0.
		/// </summary>
		public static float GetAxis(string controllerName, string axisName)
		{
			ControllerData data;
			if (!controllers.TryGetValue(controllerName, out data))
			{
				return 0f;
			}
			return axisName == "Horizontal" ? data.axisX : data.axisY;
		}

		/// <summary>
		/// True only in the frame in which that controller's touch began.
		/// </summary>
		public static bool GetButtonDown(string buttonName)
		{
			int frame;
			return pressFrames.TryGetValue(buttonName, out frame) && frame == Time.frameCount;
		}
	}
}
