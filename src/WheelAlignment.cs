using UnityEngine;

/// <summary>
/// Keeps a wheel mesh on its WheelCollider: placed where the collider touches the ground and
/// turned with its rpm and steer angle.
/// </summary>
[AddComponentMenu("Vehicle/WheelAlignment")]
[System.Serializable]
public class WheelAlignment : MonoBehaviour
{
    /// <summary>
    /// Tyre smoke on this wheel (the smoke option, Opcoes.ReloadFumaca).
    /// </summary>
    public bool fumacaHabilitada = true;
    public WheelCollider CorrespondingCollider;
    private float RotationValue;


    // Use this for initialization
    public virtual void  Start (){}

    // Update is called once per frame
    public virtual void  Update ()
    {
        RaycastHit hit = new RaycastHit();

        Vector3 p = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);

        // The ray reaches suspension travel plus radius, the farthest the wheel centre can drop
        // below the collider's own centre.
        if(Physics.Raycast(p, -CorrespondingCollider.transform.up, out hit, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius))
            transform.position = hit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
        else
            transform.position = p - CorrespondingCollider.transform.up * (CorrespondingCollider.suspensionDistance);

        if(CorrespondingCollider)
            {
                // rpm times 6 converts turns per minute to degrees per second, since 360 / 60 = 6;
                // e.g. 100 rpm is 600 degrees each second.
                RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;
                transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue,CorrespondingCollider.steerAngle,0);

            }
    }
}
