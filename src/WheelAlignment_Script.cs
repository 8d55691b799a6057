/*
 * Keeps a visible wheel mesh matched to its WheelCollider every frame: placed on the ground below
 * the collider or at full suspension drop, then steered and spun.
 */
using UnityEngine;

[System.Serializable]
public class WheelAlignment_Script : MonoBehaviour
{
    public WheelCollider CorrespondingCollider;
    public float RotationValue = 0.0f;
 
    // Update is called once per frame 
    public void Update()
    {
        RaycastHit Hit = new RaycastHit();
        var ColliderCenter = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
 
        // The ray reaches suspension travel plus radius. On a hit, the wheel center sits one
        // radius above the contact point.
        if (Physics.Raycast(ColliderCenter, -CorrespondingCollider.transform.up, out Hit, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius))
        {
            transform.position = Hit.point + (CorrespondingCollider.transform.up * CorrespondingCollider.radius);
        }
        else
        {
            transform.position = ColliderCenter - (CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance);
        }
 
        transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0);
        // Multiplying rpm by 6 turns revolutions per minute into degrees per second (360/60), so
        // 100 rpm over a 0.02 s frame adds 12 degrees.
        RotationValue += CorrespondingCollider.rpm * (6) * Time.deltaTime;
        WheelHit GroundHit = new WheelHit();
 
       CorrespondingCollider.GetGroundHit(out GroundHit);
    } 
}
