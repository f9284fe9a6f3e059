/*
 * Water quality levels, with Low, Medium and High numbered 0 to 2.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
	public enum WaterQuality
	{
		High = 2,
		Medium = 1,
		Low = 0,
	}
}
