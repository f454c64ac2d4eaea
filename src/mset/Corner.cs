/*
 * Names four corners, with the top pair before the bottom and left before right.
 */
using UnityEngine;

namespace mset
{ 
	public enum Corner
	{
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight
	}
}
