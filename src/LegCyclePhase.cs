using UnityEngine;

/// <summary>
/// Locomotion legs go through different phases during a locomotion cycle.
/// </summary>
public enum LegCyclePhase {
	Stance,
	Lift,
	Flight,
	Land
}
