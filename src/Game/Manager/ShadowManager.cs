/*
 * Builds a shadow rig once for the object it is attached to, as long as the static camera object
 * still exists: an orthographic camera that renders only the main-role layer into a 512x512 render
 * texture, plus a plane, both kept near the object by Follow components. The camera and texture
 * are held in statics, so later instances find the camera already present, build nothing, and
 * leave their own cameraTexture field unset.
 */
using UnityEngine;
using Core.Utils;
using Zero.Game.Consts;

namespace Game.Manager
{
    public class ShadowManager : MonoBehaviour
    {

        /// <summary>
        /// Shared by all instances; once the object is destroyed Unity's null check returns true,
        /// so the next Start builds the rig again.
        /// </summary>
        static GameObject cameraShadow;
        static RenderTexture shadowTexture;
        public RenderTexture cameraTexture;

        void Start()
        {
            Init(this.gameObject);
        }

        void Init(GameObject hero)
        {
            if (cameraShadow == null)
            {
                GameObject pieceShadow = new GameObject("Shadow");
                cameraShadow = new GameObject("ShadowCamera");
                cameraShadow.transform.parent = pieceShadow.transform;
                Camera cameraShadow_ = cameraShadow.AddComponent<Camera>();
                // Shifts 1 by the layer index, e.g. layer 8 gives mask 256; NameToLayer returns -1
                // for an unknown name, and 1 << -1 in C# shifts by 31, which selects only layer
                // 31.
                cameraShadow_.cullingMask = 1 << LayerMask.NameToLayer(LayerType.LAYER_MAINROLE);

                // A temporary texture that is released only when the rig is rebuilt, so it lives for
                // as long as the camera uses it.
                if (shadowTexture != null)
                {
                    RenderTexture.ReleaseTemporary(shadowTexture);
                }
                // 512x512 texels with a 24-bit depth buffer; the static holds the same texture so
                // a later rebuild can release it.
                cameraTexture = RenderTexture.GetTemporary(512, 512, 24, RenderTextureFormat.ARGB32);
                shadowTexture = cameraTexture;

                cameraShadow.transform.rotation = Quaternion.Euler(new Vector3(50f, 10f, -3.3f));
                cameraShadow_.targetTexture = cameraTexture;
                cameraShadow_.clearFlags = CameraClearFlags.Color;
                cameraShadow_.farClipPlane = 100;
                // Together with the orthographic projection set below, the clip range spans -100
                // to 100 along the view direction.
                cameraShadow_.nearClipPlane = -100;
                cameraShadow_.depth = 3;
                cameraShadow_.fieldOfView = 40;
                // orthographicSize is half the view height, so 4 gives a view 8 units tall;
                // fieldOfView above has no effect on an orthographic camera.
                cameraShadow_.orthographicSize = 4;
                cameraShadow_.orthographic = true;

                //跟随到inputfollower
                Follow follow = cameraShadow.AddComponent<Follow>();
                follow.followx = -1.03f;
                follow.followy = 9.75f;
                follow.followz = -7f;
                follow.follows = hero.transform;

                GameObject plane = GameObject.CreatePrimitive(PrimitiveType.Plane);
                plane.transform.parent = pieceShadow.transform;
                plane.name = "shadowplane";
                // The collider is disabled so the plane takes no part in physics or raycasts.
                plane.GetComponent<MeshCollider>().enabled = false;
                plane.transform.localScale = new Vector3(0.82f, 1f, 1f);

                follow = plane.AddComponent<Follow>();
                follow.follows = hero.transform;
                follow.followx = 0.8f;
                follow.followy = 0;
                follow.followz = 0.83f;
                follow.follows = hero.transform;
                // The rotation is set once here, so the plane keeps it unless Follow changes it.
                plane.transform.rotation = Quaternion.Euler(new Vector3(0f, -145f, 0f));

            }
        }
    }

}
