/*
 * Points the main camera's SmoothFollowManager (added if absent) at camFollowTarget on start, and
 * ticks TimeHelper and ResManager every frame. A context-menu entry in the Inspector applies
 * targetScale to the target's Player.
 */
using UnityEngine;
using MELRAVO.Game.Role.Player;
using Game.Manager;

using Zero.ZeroEngine.Utils;
using Zero.ZeroEngine.Base;

public class BallCollisionTest : MonoBehaviour
{
    public Transform camFollowTarget;

    public float targetScale = 1.0f;

    void Start()
    {
        GameObject followobject = SmoothFollowManager.hero_followObject;
        GameObject cameraObj = Camera.main.gameObject;
        SmoothFollowManager sf = cameraObj.GetComponent<SmoothFollowManager>();
        if (null == sf)
        {
            sf = cameraObj.AddComponent<SmoothFollowManager>();
        }
        sf.movementAxisDamping = 100.0f;
        sf.target = camFollowTarget;
    }


    void Update()
    {
        TimeHelper.Update();
        ResManager.Instance.Update();
    }


    [ContextMenu("Change Scale")]
    public void ChangeTargetScale()
    {
        if(null == camFollowTarget)
        {
            return;
        }

        // Only a null target is guarded, so the target must carry a Player component.
        Player player = camFollowTarget.GetComponent<Player>();
        player.UpdateScale(targetScale);
    }

}
