/*
 * Once in Awake, turns off the accelerator, brake pedal, look and steering input objects on every
 * copy whose networkView this machine does not own.
 */
using UnityEngine;

[System.Serializable]
public class NetworkRestrict : MonoBehaviour
{
    public GameObject carAccelerator;
    public GameObject carBrakePedal;
    public GameObject lookUpDown;
    public GameObject turnSwipe;
    public GameObject tiltSteer;

	void Awake()
    {
        if (!networkView.isMine)
        {
            carAccelerator.SetActive(false);
            carBrakePedal.SetActive(false);
            lookUpDown.SetActive(false);
            turnSwipe.SetActive(false);
            tiltSteer.SetActive(false);
        }
    }

}
