/*
 * Flies the object around the shared WaypointCam.waypoints loop. Each frame it turns smoothly
 * toward the current waypoint and moves straight ahead at moveSpeed. Once it is within
 * magnitudeMax of that waypoint it steps to the next one, wrapping back to the first. It relies on
 * WaypointCam having filled the static array before this Update runs.
 */
using UnityEngine;

public class FlyCam : MonoBehaviour {
    public float rotateSpeed = 1;
    public float moveSpeed = 10;
    public float magnitudeMax = 10;

    /// <summary>
    /// Index into WaypointCam.waypoints, kept below Length by the wrap at the end of Update.
    /// </summary>
    int currentWaypoint = 0;

    void Update()
    {
        if(WaypointCam.waypoints.Length > 0)
        {
            // 计算 前往航点的方向 向量
            Vector3 relativeWaypointPosition = transform.InverseTransformPoint( new Vector3(
                                                                               WaypointCam.waypoints[currentWaypoint].position.x, 
                                                                               WaypointCam.waypoints[currentWaypoint].position.y, 
                                                                               WaypointCam.waypoints[currentWaypoint].position.z ));

            // 航点转为 Vector3 
            Vector3 waypointFar = new Vector3(WaypointCam.waypoints[currentWaypoint].position.x,
                                                    WaypointCam.waypoints[currentWaypoint].position.y,
                                                    WaypointCam.waypoints[currentWaypoint].position.z);
            
            // 摄像机 需要朝向的方向
            Quaternion lookAngle = Quaternion.LookRotation(waypointFar - transform.position);

            // 摄像机 进行旋转
            transform.rotation = Quaternion.Slerp(transform.rotation,lookAngle,Time.deltaTime * rotateSpeed);

            // 保持一个固定方向 向前走
            Vector3 lookforward = transform.TransformDirection(Vector3.forward);
            transform.position =  transform.position + lookforward * moveSpeed * Time.deltaTime;

            // This is a local-space distance, so the object's scale affects it. With 3 waypoints,
            // getting close to waypoint 2 makes the index 3, which wraps to 0.
            if(relativeWaypointPosition.magnitude < magnitudeMax) // 判断当距离小于某个阀值时 
            {
                currentWaypoint++;

                //  回到起点 进行新一轮循环
                if(currentWaypoint >= WaypointCam.waypoints.Length)
                currentWaypoint = 0;
            }

        }
    }
}
