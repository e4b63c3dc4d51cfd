using UnityEngine;

/// <summary>
/// The trailer's wheel: the same alignment as every car wheel.
/// </summary>
[System.Serializable]
public class RodaCarretinha : WheelAlignment
{
}
