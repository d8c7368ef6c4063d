/*
 * Byte-backed enums for a frame-rate severity level and a counter operation mode.
 */
using UnityEngine;
 using CodeStage.AdvancedFPSCounter.Labels;

namespace CodeStage.AdvancedFPSCounter
{
	public enum FPSLevel: byte { Normal, Warning, Critical };
	public enum OperationMode: byte { Disabled, Background, Normal };
}
