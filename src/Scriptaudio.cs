using UnityEngine;

[System.Serializable]
public class Scriptaudio : MonoBehaviour
{
    /// <summary>
    /// This class holds no behaviour besides the empty Main.
    /// </summary>
    public virtual void Main (){}
}
