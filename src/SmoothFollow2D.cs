/*
 * Eases this camera sideways every frame so that the target ends up at the horizontal centre of
 * the view.
 */
using UnityEngine;
 
public class SmoothFollow2D : MonoBehaviour 
{
    public Transform target;
    public float dampTime = 0.15f;
 
    /// <summary>
    /// Speed carried by SmoothDamp from one frame to the next.
    /// </summary>
    private Vector3 velocity = Vector3.zero;
 
    void Update()
    {
        if (target)
        {
            Vector3 point = camera.WorldToViewportPoint(target.position);
            // The reference point has the target's viewport height and depth, so delta lies along
            // the camera's right axis.
            Vector3 delta = target.position - camera.ViewportToWorldPoint(new Vector3(0.5f, point.y, point.z));
            Vector3 destination = transform.position + delta;
            transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);
        }
    }
}
