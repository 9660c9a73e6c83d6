using UnityEngine;

/// <summary>
/// The type of the motion (walk cycle or grounded).
/// </summary>
[System.Serializable]
public enum MotionType {
	WalkCycle,
	Grounded
}
