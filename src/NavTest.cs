/*
 * When F is pressed, snaps the public pos onto the nearest NavMesh point within 5 units, computes
 * a path from the world origin to that point, and logs the point and the path's corner count.
 */
using UnityEngine;

public class NavTest : MonoBehaviour
{


    public Vector3 pos=Vector3.zero;


	// Use this for initialization
	void Start ()
	{

	}
    protected NavMeshPath navMeshPath = new NavMeshPath();
    // Update is called once per frame
    void Update ()
    {
        if (Input.GetKeyDown(KeyCode.F))
        {
            NavMeshHit hit;
            NavMesh.SamplePosition(pos, out hit,5f,1);
            NavMesh.CalculatePath(Vector3.zero, hit.position, 1, navMeshPath);
            Debug.Log("Position Find:"+hit.position+" "+ this.navMeshPath.corners.Length);
        }
    }
}
