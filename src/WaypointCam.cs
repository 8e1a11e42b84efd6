/*
 * Fills the static waypoints array that FlyCam reads from this object's Transforms. When draw is
 * on, it marks each waypoint in the Scene view with a solid and a wire sphere.
 */
using UnityEngine;

public class WaypointCam : MonoBehaviour
{
    public static Transform[] waypoints;
    public Color WaypointsColor = new Color(1,0,0,1);
    public bool draw = true;
 
    void Awake()
    {
        // GetComponentsInChildren includes this object's own Transform, so waypoints[0] is the
        // parent itself.
        waypoints = gameObject.GetComponentsInChildren<Transform>();
    }

    void OnDrawGizmos()
    {
        if(draw)
        {
            // Refilled here so edits in the editor show before Awake runs.
            waypoints = gameObject.GetComponentsInChildren<Transform>();
            foreach(Transform waypoint in waypoints)
            {
                Gizmos.color = WaypointsColor;
        
                Gizmos.DrawSphere(waypoint.position, 1f);

                Gizmos.color = WaypointsColor;
    
                Gizmos.DrawWireSphere(waypoint.position,6f);
            }
        }
    }
}
