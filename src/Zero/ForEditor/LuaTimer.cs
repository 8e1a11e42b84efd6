/*
 * Counts the public timer down by each frame's delta time and destroys its own GameObject once the
 * timer reaches zero or below, so a non-positive start value destroys it on the first Update.
 */
using UnityEngine;

namespace Zero.ForEditor
{
    public class LuaTimer : MonoBehaviour
    {
        public float timer;

        private void Start()
        {
            
        }

        // Update is called once per frame
        private void Update()
        {
            timer -= Time.deltaTime;
            if (timer <= 0)
            {
                Destroy(gameObject);
            }
        }
    }
}
