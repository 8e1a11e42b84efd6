/*
 * Each frame maps the MainRole's world x and z onto this object's local x and y on a mapWidth by
 * mapHeight minimap, using the world rectangle between the lt and rb corners.
 */
using UnityEngine;

public class TestMapPos : MonoBehaviour
{
    GameObject role;
    float lt_x = -33.65f;
    float lt_z = 16.68f;
    float rb_x = 26.7f;
    float rb_z = -43.7f;
    public float mapWidth = 255;
    public float mapHeight = 255;
	void Start ()
    {
        role = GameObject.Find("MainRole");
    }
	
	// Update is called once per frame
	void Update ()
    {
        Vector3 pos = role.transform.position;
        float len_x = rb_x - lt_x;
        float len_z = -(rb_z - lt_z);
        float posX = pos.x - lt_x;
        float posZ = pos.z - lt_z;
        // The result is centred on zero: with the defaults, a role at lt_x gives -127.5 and one at
        // rb_x gives 127.5, while on z lt_z gives 127.5 and rb_z gives -127.5.
        posX = posX/len_x*mapWidth- mapWidth / 2;
        posZ = posZ/len_z * mapHeight + mapHeight / 2;
        this.gameObject.transform.localPosition = new Vector3(posX, posZ, this.gameObject.transform.localPosition.z);
	}
}
