/*
 * Byte enum naming six screen corners and edge centres for label placement.
 */
using UnityEngine;

using CodeStage.AdvancedFPSCounter.Labels;

namespace CodeStage.AdvancedFPSCounter.Labels
{
	public enum LabelAnchor : byte { UpperLeft, UpperRight, LowerLeft, LowerRight, UpperCenter, LowerCenter }
}
