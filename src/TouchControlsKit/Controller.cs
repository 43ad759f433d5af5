using UnityEngine;

namespace TouchControlsKit
{
	/// <summary>
	/// An on-screen controller over its anchor's cell of a 3x3 grid on the screen. Each frame a touch
	/// inside the cell gives both axes, -1 to 1 from the cell's centre, and no touch there gives 0.
	/// </summary>
	public class Controller : MonoBehaviour
	{
		public string myName;
		public ControllerAnchor anchor;

		bool touched;

		void Update()
		{
			float cellWidth = Screen.width / 3f;
			float cellHeight = Screen.height / 3f;
			// Rows count from the top, touches from the bottom of the screen.
			float centreX = ((int)anchor % 3 + 0.5f) * cellWidth;
			float centreY = Screen.height - ((int)anchor / 3 + 0.5f) * cellHeight;

			ControllerData data = new ControllerData { myName = myName };
			bool wasTouched = touched;
			touched = false;
			for (int i = 0; i < Input.touchCount; i++)
			{
				Vector2 position = Input.GetTouch(i).position;
				float x = (position.x - centreX) / (cellWidth / 2f);
				float y = (position.y - centreY) / (cellHeight / 2f);
				if (Mathf.Abs(x) <= 1f && Mathf.Abs(y) <= 1f)
				{
					data.axisX = x;
					data.axisY = y;
					touched = true;
				}
			}
			InputManager.SetControllerData(data, touched && !wasTouched);
		}
	}
}
