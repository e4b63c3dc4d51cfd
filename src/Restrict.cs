using UnityEngine;

/// <summary>
/// This class holds no behaviour.
/// </summary>
[System.Serializable]
public class Restrict : MonoBehaviour
{
}
