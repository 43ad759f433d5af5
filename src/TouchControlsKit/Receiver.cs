/*
 * Serializable pair of a target GameObject and an enabled flag.
 */
using UnityEngine;
using System;

namespace TouchControlsKit
{

	[Serializable]
	public class Receiver
	{

		public GameObject receiver = null;
		public bool enabled = true;
	}

}
