/*
 * After each frame's updates, moves this object smoothSpeed of the way toward target plus offset,
 * so a value of 1 snaps straight to it.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public Transform target;

    public float smoothSpeed;

    public Vector3 offset;
    
    void LateUpdate()
    {
        transform.position = Vector3.Lerp(transform.position, target.position + offset, smoothSpeed);
    }
}
