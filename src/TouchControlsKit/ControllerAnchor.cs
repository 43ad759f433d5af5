/*
 * Lists nine anchor positions as a three-by-three grid, top row first.
 */
namespace TouchControlsKit
{
	public enum ControllerAnchor : byte
	{
		UpperLeft = 0,
		UpperCenter = 1,
		UpperRight = 2,
		MiddleLeft = 3,
		MiddleCenter = 4,
		MiddleRight = 5,
		LowerLeft = 6,
		LowerCenter = 7,
		LowerRight = 8
	}
}
