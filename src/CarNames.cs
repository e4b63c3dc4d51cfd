using UnityEngine;

/// <summary>
/// The name shown over the car, on the CarTagName child.
/// </summary>
[System.Serializable]
public class CarNames : MonoBehaviour {

	public void ClearNameVehicle () {
		((TextMesh)GetComponent(typeof(TextMesh))).text = string.Empty;
	}
}
