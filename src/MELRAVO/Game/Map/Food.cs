/*
 * Represents one food item on the map as a circle on the ground plane: the center is the object's
 * world x and z, and the radius comes from the SphereCollider fetched in Awake.
 */
using UnityEngine;
using MELRAVO.Game.Base;

namespace MELRAVO.Game.Map
{
    public class Food : MonoBehaviour, ICircleRange
    {
        public int id;

        public FoodType type = FoodType.Small;

        private Vector2 _center = Vector2.zero;

        public Vector2 center
        {
            get
            {
                _center.x = gameObject.transform.position.x;
                _center.y = gameObject.transform.position.z;
                return _center;
            }
        }

        public float radius
        {
            get
            {
                return _sc.radius;
            }
        }

        private SphereCollider _sc;

        void Awake()
        {
            _sc = gameObject.GetComponent<SphereCollider>();
        }

        /// <summary>
        /// Copies only id and type; position and rotation are set by the caller.
        /// </summary>
        public void CopyInfos(Food other)
        {
            this.id = other.id;
            this.type = other.type;
        }


    }
}
