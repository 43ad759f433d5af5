/*
 * Holds a name and X and Y axis floats, all assembly-internal.
 */
using UnityEngine;

namespace TouchControlsKit
{
	public struct ControllerData
	{
		internal string myName;
		
		internal float axisX;

		internal float axisY;
	}
}
