/*
 * Keeps a camera behind and above a target, easing its yaw and height toward the target's each
 * frame and then aiming at the target.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
    public Transform target;
    public float distance;
    public float height;
    public float heightDamping;
    public float rotationDamping;
    public SmoothFollow()
    {
        distance = 10;
        height = 5;
        heightDamping = 2;
        rotationDamping = 3;
    }


    /// <summary>
    /// Runs in LateUpdate so the target has already moved this frame.
    /// </summary>
    public virtual void LateUpdate()
    {
        float wantedRotationAngle = target.eulerAngles.y;
        float wantedHeight = target.position.y + height;
        float currentRotationAngle = this.transform.eulerAngles.y;
        float currentHeight = this.transform.position.y;
        // Each frame covers damping times deltaTime of the remaining gap, so rotationDamping 3 at
        // 0.02 s gives 6% per frame; LerpAngle takes the shorter way around 360 degrees.
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
        this.transform.position = target.position;
        // Places the camera distance units behind the target along the eased yaw, then replaces
        // its y with the eased height.
        this.transform.position = this.transform.position - currentRotation * Vector3.forward * distance;
        Vector3 currentPosition = this.transform.position;
        currentPosition.y = currentHeight;
        this.transform.position = currentPosition;
        this.transform.LookAt(target);
    }
}
