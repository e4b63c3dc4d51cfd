using UnityEngine;

/// <summary>
/// The handbrake button; EnterExit takes its two images from here.
/// </summary>
[System.Serializable]
public class HandbButtonDown : MonoBehaviour {

	public GameObject ImagemAlavanca;
	public GameObject Apoio;
}
