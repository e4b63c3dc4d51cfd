using UnityEngine;

[System.Serializable]
public class Restrict : MonoBehaviour
{
    /// <summary>
    /// This class holds no behaviour besides the empty Main.
    /// </summary>
    public virtual void  Main (){}
}
