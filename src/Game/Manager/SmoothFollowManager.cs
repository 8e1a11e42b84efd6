/*
 * Drives a Unity camera that orbits a pivot point, with pitch, yaw, distance and field of view
 * each eased toward goal values. ManualLateUpdate does the per-frame work: it works out the pivot
 * from `target` plus `targetOffset`, or from a fixed `targetPos`. It eases the current values
 * toward the goals, builds the orbit offset, adds any shake, and writes the transform and the
 * Camera's fieldOfView. While LerpMove or SimpleLerpMove run a timed interpolation, LerpUpdate
 * takes over the frame instead. In cinema mode the follow logic is skipped, and DOTween tweens
 * move or rotate the camera and then fire a stored callback. The class has no Update or
 * LateUpdate, so nothing moves unless ManualLateUpdate is called every frame.
 */
using UnityEngine;
using System.Collections;
using Zero.ZeroEngine.Base;
using System.Collections.Generic;

using DG.Tweening;
using System;



namespace Game.Manager
{
    public class SmoothFollowManager : MonoBehaviour
    {
        /// <summary> 
        /// 过场动画用的模式 = true
        /// </summary>
        public bool cinemaMode = false;

        public float x_test = 4.0f;

        public float z_test = 6.0f;

        /// <summary>
        /// Goal field of view; ManualLateUpdate eases `_currentFov` toward it with a rate of 2 per
        /// second.
        /// </summary>
        public float FOV = 35;
        public float cameraTurnTime = 30.0f;

        public float scene_move_angle = 30.0f;
        public float scene_default_angle = 25.0f;
        public float scene_move_distance = 20.0f;
        public float scene_default_distance = 15.0f;
        public float scene_distance_change_time = 1.0f;
        /// <summary>
        /// FaceCamera uses the _min values when the faced role is under 6 units away and the _max
        /// values beyond 20. So with these defaults the camera pulls in from 20 to 8 units as the
        /// two roles move apart.
        /// </summary>
        public float face_dist_min = 20.0f;
        public float face_dist_max = 8.0f;
        public float face_angle_min = 50.0f;
        public float face_angle_max = 10.0f;
        public float face_rotateDamp_min = 0.08f;
        public float face_rotateDamp_max = 1.0f;
        private int[] childScaleDefaultDistance = { 20, 35, 45, 55, 70, 85, 100, 110, 120, 130, 140, 150, 160, 170, 180, 190, 200, 210, 220, 225, 230, 235, 240, 245, 250 };
        private bool Tick2Once = true;

        /// <summary>
        /// Zero pivot offset; SimpleLerpMove's restore step and setPosImm put `targetOffset` back
        /// to this.
        /// </summary>
        private static Vector3 default_offset
            = new Vector3(0.0f, 0f, 0.0f);

        public static Vector3 _vShake = new Vector3(0, 0.1f, 0);
        public static Vector3 _hShake = new Vector3(0.1f, 0, 0);

        private static GameObject _camFollowObj = null;
        /// <summary>
        /// 主游戏模式的摄像机的目标点
        /// </summary>
        public static GameObject camFollowObj
        {
            get
            {
                // Unity's overloaded == also treats a destroyed object as null, so a follow object
                // destroyed elsewhere is recreated on next access.
                if (null == _camFollowObj)
                {
                    _camFollowObj = new GameObject("camFollowObj");
                    // Kept across scene loads, so the camera's default target survives level
                    // changes.
                    GameObject.DontDestroyOnLoad(_camFollowObj);
                }

                return _camFollowObj;
            }
        }

        /// <summary>
        /// Same lazy, scene-persistent pattern as camFollowObj; resetCamera switches the camera's
        /// target to this object.
        /// </summary>
        private static GameObject _hero_followObject = null;
        /// <summary>
        /// 主角的位置
        /// </summary>
        public static GameObject hero_followObject
        {
            get
            {
                if (null == _hero_followObject)
                {
                    _hero_followObject = new GameObject("hero_followObject");
                    GameObject.DontDestroyOnLoad(_hero_followObject);
                }

                return _hero_followObject;
            }
        }
        /// <summary>
        /// Shake displacement added to the camera position each frame; endShake zeroes it.
        /// </summary>
        Vector3 _shakeOffset;
        Vector3 _shakeAmount;
        /// <summary>
        /// Counts down from `_shakeTime`; their ratio is the linear falloff, which goes from 1 at
        /// the start of a shake to 0 at the end.
        /// </summary>
        float _shakeTimer;
        float _shakeTime;
        /// <summary>
        /// Time offsets into each axis's triangle wave, so the axes can move out of step.
        /// </summary>
        float _phaseX, _phaseY, _phaseZ;
        float _shakeFrequency;

        /// <summary>
        /// The camera's offset from the pivot, rebuilt from the current distance, pitch and yaw.
        /// </summary>
        Vector3 _currentOffsetPos;
        /// <summary>
        /// Eased pivot position, trailing `targetPos`.
        /// </summary>
        Vector3 _currentAxisPos;
        float _distance;


        /// <summary>
        /// Eased pitch and yaw actually applied to the transform, trailing `angle` and `horAngle`.
        /// </summary>
        float _currentAngle;
        float _currentHorAngle;
        float _currentFov;

        /// <summary>
        /// While a constant shake runs, startShake ignores non-constant requests. The lock is
        /// cleared by endShake, which ManualLateUpdate calls when the timer expires, so a constant
        /// shake still ends after its time.
        /// </summary>
        bool _constant;

        /// <summary>
        /// Period, in ManualLateUpdate calls, between CameraSlowChangeInCity runs. The counter
        /// below starts at 0, so the first call with move_camera_ctrl on triggers at once.
        /// </summary>
        public static int CameraRefreshTimeDef = 10;
        int CurrentCameraRefreshTime;


        /// <summary>
        /// Example: amount (1,0,0) with angle 90 is rotated about world up to (0,0,-1). A negative
        /// angle picks a random direction and random per-axis phases instead.
        /// </summary>
        public void startShake(Vector3 amount, float angle, float time, bool constant = false, float frequency = 15, float delay = 0.0f)
        {
            if (_constant && !constant)
            {
                return;
            }
            // Run as a coroutine so the delay can elapse. The new values replace any shake still
            // running only once the delay has passed.
            StartCoroutine(delayShake(amount, angle, time, constant, frequency, delay));
        }
        IEnumerator delayShake(Vector3 amount, float angle, float time, bool constant, float frequency, float delay)
        {
            yield return new WaitForSeconds(delay);
            // One wave period; at the default 15 Hz it is about 0.067 s, and random phases are
            // drawn within it.
            float T = 1.0f / frequency;
            if (angle < 0)
            {
                angle = UnityEngine.Random.Range(0, 360);
                Vector3 real_amount = Quaternion.AngleAxis(angle, Vector3.up) * amount;
                _shakeAmount = real_amount;
                float phase = T;
                _phaseX = UnityEngine.Random.Range(0.0f, phase);
                _phaseY = UnityEngine.Random.Range(0.0f, phase);
                _phaseZ = UnityEngine.Random.Range(0.0f, phase);
            }
            else
            {
                Vector3 real_amount = Quaternion.AngleAxis(angle, Vector3.up) * amount;
                _shakeAmount = real_amount;
                _phaseX = T;
                _phaseY = T;
                _phaseZ = T;
            }
            // Both are set to the same value so the falloff ratio starts at exactly 1.
            _shakeTime = _shakeTimer = time;
            _shakeFrequency = frequency;
            _constant = constant;
        }

        public void endShake()
        {
            // Also releases the constant-shake lock, so lower-priority shakes can start again.
            _constant = false;
            _shakeTimer = 0.0f;
            _shakeOffset = Vector3.zero;

        }



        /// <summary>
        /// Singleton set by the latest Awake. MoveSlow and the slowTurn methods write through it
        /// rather than through `this`.
        /// </summary>
        public static SmoothFollowManager inst;

        void Awake()
        {
            inst = this;
            // Reading both properties forces the two persistent follow objects to exist before
            // anything uses them.
            GameObject hero_followObject_temp = hero_followObject;
            GameObject camFollowObj_temp = camFollowObj;
            if (camFollowObj_temp != null)
            {
                this.target = camFollowObj_temp.transform;
            }
        }

        void Start()
        {
        }
        public void restoreFov()
        {
        }

        public void restoreDis()
        {
        }

        /// <summary>
        /// 使用目标点进行锁定
        /// </summary>
        /// <param name="pos"></param>
        public void focusPos(Vector3 pos)
        {
            // With targetLess set, ManualLateUpdate stops copying the target's position into
            // targetPos and skips FaceCamera. The pivot then eases to this fixed point, while
            // `target` itself is left assigned.
            this.targetLess = true;
            this.targetPos = pos;
        }


        /// <summary>
        /// 用于将摄像机焦点对准指定位置用的
        /// </summary>
        public Transform faceRole;
        /// <summary>
        /// Pivot goal; when not targetLess it is overwritten every frame with target.position +
        /// targetOffset.
        /// </summary>
        public Vector3 targetPos;

        /// <summary>
        /// Raises the pivot 2 units; applied by SimpleLerpMove type 1.
        /// </summary>
        static Vector3 default_lerp_offset
          = new Vector3(0.0f, 2.0f, 0.0f);
        bool _lerpMove = false;
        Vector3 _org_pos;
        float _org_angle, _org_horangle, _org_distance, _org_fov;
        Vector3 _to_pos;
        float _to_angle, _to_horangle, _to_distance, _to_fov;
        /// <summary>
        /// Counts down from `lerp_last_time`; LerpUpdate turns the pair into the interpolation
        /// ratio.
        /// </summary>
        float lerp_timer = 0.0f;
        float lerp_last_time = 0;
        /// <summary>
        /// Pending timer that restores the default view; any new lerp cancels it, so only the
        /// latest sequence restores.
        /// </summary>
        Zero.ZeroEngine.Base.vp_Timer.Handle lerpTimerHandle = null;
        /// <summary>
        /// 插值改变角度、距离和视野，保持一段时间后恢复默认
        /// </summary>
        /// <param name="change_angle"></param>
        /// <param name="change_horangle"></param>
        /// <param name="change_distance"></param>
        /// <param name="inTime"></param>
        public void SimpleLerpMove(int lerp_type, float change_angle, float change_horangle, float change_distance, float change_fov, float inTime, float holdTime, float outTime)
        {
            if (lerpTimerHandle != null)
            {
                lerpTimerHandle.Cancel();
            }
            // Type 1 takes the values as absolute goals. Any other type adds them to the current
            // pitch and yaw goals and to the default distance and FOV.
            if (lerp_type == 1)
            {
                targetOffset = default_lerp_offset;
                // Shifts the requested yaw by whole turns so it lies within 180 degrees of the
                // current yaw goal, and the lerp takes the short way round.
                change_horangle = FixAngle(change_horangle, horAngle, 180);
                LerpMove(false, Vector3.zero, change_angle, change_horangle, change_distance, change_fov, inTime);
            }
            else
            {

                LerpMove(false, Vector3.zero, angle + change_angle, horAngle + change_horangle, default_distance + change_distance, default_fov + change_fov, inTime);
            }

            // Example: inTime 0.5, holdTime 2 and outTime 0.5 start the restore at 2.5 s, and the
            // defaults are reached at 3.0 s.
            float a = inTime + holdTime;
            lerpTimerHandle = new Zero.ZeroEngine.Base.vp_Timer.Handle();
            Zero.ZeroEngine.Base.vp_Timer.In(a, delegate ()
            {
                // Cleared first so that the LerpMove below does not cancel this same,
                // already-firing timer.
                lerpTimerHandle = null;
                targetOffset = default_offset;
                angle = default_angle;
                horAngle = 0.0f;
                LerpMove(false, Vector3.zero, angle, horAngle, default_distance, default_fov, outTime);
            }, lerpTimerHandle);
        }


        public void LerpMove(bool use_pos, Vector3 to_pos, float to_angle, float to_horangle, float to_distance, float to_fov, float time)
        {
            // A direct LerpMove overrides any pending restore scheduled by SimpleLerpMove.
            if (lerpTimerHandle != null)
            {
                lerpTimerHandle.Cancel();
                lerpTimerHandle = null;
            }
            // A close near plane for scripted moves; resetDefaultCamera sets it back to 2.5.
            Camera.main.nearClipPlane = 0.3f;
            _lerpMove = true;
            // With use_pos, the target is dropped and the pivot is interpolated from the current
            // targetPos to to_pos. Otherwise the pivot keeps following the target.
            if (use_pos)
            {
                targetLess = true;
                target = null;
                _org_pos = targetPos;
                _to_pos = to_pos;
            }
            else
            {

                targetLess = false;
            }
            // Starts from the eased current values, not the goals, so the interpolation begins
            // without a jump.
            _org_angle = _currentAngle;
            _org_horangle = _currentHorAngle;
            _org_distance = _distance;
            _org_fov = _currentFov;

            _to_angle = to_angle;
            _to_horangle = to_horangle;
            _to_distance = to_distance;
            _to_fov = to_fov;

            // With time 0, the first LerpUpdate finds the timer at or below 0 and snaps straight
            // to the goal values (ratio 1).
            lerp_last_time = lerp_timer = time;

        }
        /// <summary>
        /// time变化时间
        /// </summary>
        /// <param name="to_angle"></param>
        /// <param name="to_distance"></param>
        /// <param name="to_horangle"></param>
        /// <param name="to_fov"></param>
        /// <param name="time"></param>
        public void MoveSlow(float to_angle, float to_distance, float to_horangle, float to_fov, float time, float timef)
        {
            // Steps are spaced timef apart and each adds a 1/times share of the deltas, which are
            // relative amounts; times is rounded up to whole steps, so the shares add up to the total.
            float times = Mathf.CeilToInt(time / timef);//次数

            // Example: time 1 and timef 0.3 give times = 4. Steps fire at 0, 0.3, 0.6 and 0.9 s,
            // each adding a quarter of every delta to the goals, which ManualLateUpdate then eases
            // toward.
            float del_angle = to_angle / times;
            float del_distance = to_distance / times;
            float del_horangle = to_horangle / times;
            float del_fov = to_fov / times;

            // Shared by all step closures, so only the step that fires last schedules the
            // completion callback. With time 0 no steps are made and onSlowComplete never fires.
            int count = 0;
            for (int i = 0; i < (int)times; i++)
            {
                DelayTool.delayFunc(i * timef, delegate ()
                   {
                       count++;
                       inst.angle += del_angle;
                       inst.distance += del_distance;
                       inst.horAngle += del_horangle;
                       inst.FOV += del_fov;

                       if (count == (int)times)
                       {
                           // The callback runs 0.5 s after the last step and is cleared
                           // afterwards, so it fires once per assignment.
                           DelayTool.delayFunc(0.5f, delegate ()
                            {
                                if (onSlowComplete != null)
                                {
                                    onSlowComplete();
                                    onSlowComplete = null;
                                }
                            });
                       }
                   });
            }


        }
        public delegate void VoidDelegate();
        /// <summary>
        /// 变化完成触发委托
        /// </summary>
        public VoidDelegate onSlowComplete;

        /// <summary>
        /// Added to target.position to form the pivot.
        /// </summary>
        public Vector3 targetOffset = default_offset;
        public float distance = 300.0f;
        public const float default_distance = 300.0f;

        /// <summary>
        /// Pitch goal in degrees about the camera's right axis. At 90, the offset (0,0,-distance)
        /// is turned to point straight up, placing the camera directly above the pivot and looking
        /// down.
        /// </summary>
        public float _angle = 90.0f;
        public float angle
        {
            get { return _angle; }
            set
            {
                _angle = value;
            }
        }
        public const float default_angle = 90.0f;
        public const float default_city_angle = 25;
        public const float default_move_angle = 30;
        public const float default_fight_angle = 40;
        public float _horAngle = 0.0f;
        public float horAngle
        {
            get { return _horAngle; }
            set
            {
                _horAngle = value;
            }
        }
        public const float default_horAngle = 0.0f;
        public float currentAngle;
        public const float default_fov = 35;

        public bool move_camera_ctrl = false;

        public void OpenSmoothCameraCtrl(bool open)
        {
            // Repeating the current state does nothing, so goals are not reset again.
            if (open == move_camera_ctrl)
            {
                return;
            }
            move_camera_ctrl = open;
            if (move_camera_ctrl)
            {
                // Turning control on sets a 25-degree pitch at the default distance; turning it
                // off restores the full default view.
                angle = default_city_angle;

                distance = default_distance;
            }
            else
            {
                resetDefaultCamera();
            }

        }

        /// <summary>
        /// These are multiplied by the frame time and used as the Lerp factor, which Unity clamps
        /// to [0,1]. So movementAxisDamping 100 puts the pivot on its goal in a single frame
        /// whenever a frame lasts 0.01 s or more.
        /// </summary>
        public float distanceDamping = 2.0f;
        public float movementAxisDamping = 100.0f;
        public float lerpAxisDamping = 5.0f;
        public float rotateHDamping = 1.0f;
        public float rotateVDamping = 5.0f;
        public float minCamDistance = 20.0f;

        /// <summary>
        /// 插值移动的更新，返回是否仍在插值中
        /// </summary>
        bool LerpUpdate()
        {
            if (_lerpMove)
            {
                // The timer counts down with Time.deltaTime, while the following eases use
                // TimeHelper.curDeltaTime.
                lerp_timer -= Time.deltaTime;
                if (lerp_timer <= 0)
                {
                    _lerpMove = false;
                    lerp_timer = 0;
                }
                float ratio = 1.0f;
                // Guards against division by zero for zero-length lerps. Example: time 2, after
                // 0.5 s the timer is 1.5 and the ratio is 0.25.
                if (lerp_last_time > 0)
                {
                    ratio = 1.0f - lerp_timer / lerp_last_time;
                }
                // The goal values are written as well, so once the lerp ends, normal following
                // holds the reached values instead of easing back.
                angle = _currentAngle = Mathf.Lerp(_org_angle, _to_angle, ratio);
                horAngle = _currentHorAngle = Mathf.Lerp(_org_horangle, _to_horangle, ratio);
                // A fixed-point lerp moves the pivot linearly; otherwise the pivot chases the
                // moving target with lerpAxisDamping. With neither, the pivot stays where it is.
                if (targetLess)
                {
                    targetPos = _currentAxisPos = Vector3.Lerp(_org_pos, _to_pos, ratio);
                }
                else if (target != null)
                {
                    targetPos = target.position + targetOffset;
                    _currentAxisPos = Vector3.Lerp(_currentAxisPos, targetPos, lerpAxisDamping * TimeHelper.curDeltaTime);
                }
                distance = _distance = Mathf.Lerp(_org_distance, _to_distance, ratio);

                // The orbit offset: a point `_distance` behind the pivot, pitched about the x axis
                // and then yawed about the y axis.
                Vector3 v3 = new Vector3(0, 0, -_distance);
                v3 = Quaternion.AngleAxis(_currentAngle, Vector3.right) * v3;
                v3 = Quaternion.AngleAxis(_currentHorAngle, Vector3.up) * v3;
                _currentOffsetPos = v3;

                transform.position = _currentAxisPos + _currentOffsetPos + _shakeOffset;
                transform.rotation = Quaternion.AngleAxis(_currentHorAngle, Vector3.up) * Quaternion.AngleAxis(_currentAngle, Vector3.right);
                FOV = _currentFov = Mathf.Lerp(_org_fov, _to_fov, ratio);
                // A lerp toward zero or a negative FOV is raised to 1 so the camera gets a
                // positive field of view.
                if (_currentFov <= 0)
                {
                    _currentFov = 1;
                }
                GetComponent<Camera>().fieldOfView = _currentFov;
            }
            return _lerpMove;
        }

        /// <summary>
        /// target面向faceRole目标
        /// </summary>
        void FaceCamera()
        {
            if (faceRole != null && target != null)
            {
                // LookAt is only borrowed to read the yaw toward faceRole; the target's own
                // rotation is restored two steps later.
                Quaternion rolerotatio = this.target.gameObject.transform.rotation;
                this.target.gameObject.transform.LookAt(this.faceRole.gameObject.transform);
                Vector3 eultion = this.target.transform.rotation.eulerAngles;
                float ho = eultion.y;
                // Keeps the new yaw goal within 180 degrees of the old one, so wrapping past 0/360
                // does not spin the camera the long way.
                ho = FixAngle(ho, horAngle, 180.0f);
                horAngle = ho;
                this.target.transform.rotation = rolerotatio;

                float sdis = Vector3.Distance(this.faceRole.gameObject.transform.position, this.target.gameObject.transform.position);
                if (sdis < 6.0f)
                {
                    distance = face_dist_min;
                    angle = face_angle_min;
                    rotateHDamping = face_rotateDamp_min;
                }
                else if (sdis > 20.0f)
                {
                    distance = face_dist_max;
                    angle = face_angle_max;
                    rotateHDamping = face_rotateDamp_max;
                }
                else
                {
                    // Example at 13 units apart: t = 0.5, giving distance 14, angle 30 and
                    // rotateHDamping about 0.48, since 0.5^1.2 is about 0.435.
                    distance = face_dist_min + (face_dist_max - face_dist_min) * (sdis - 6.0f) / 14.0f;
                    angle = face_angle_min + (face_angle_max - face_angle_min) * (sdis - 6.0f) / 14.0f;
                    rotateHDamping = face_rotateDamp_min + (face_rotateDamp_max - face_rotateDamp_min) * Mathf.Pow((sdis - 6.0f) / 14.0f, 1.2f);
                }
            }
        }

        /// <summary>
        /// Returns in_angle moved by whole turns to lie within 180 degrees of comp_angle, but only
        /// when the two differ by at least change_value. Example: in 350 and comp 10 give -10. C#'s
        /// % keeps the sign of the dividend, hence the +360 normalising and the is_a_le0 undo.
        /// Example: in 5 and comp -370 give -355.
        /// </summary>
        float FixAngle(float in_angle, float comp_angle, float change_value)
        {
            //处理-360 ~ 360变化的边界
            if (Mathf.Abs(in_angle - comp_angle) >= change_value)
            {
                int pre_val = (int)(comp_angle / 360);
                float comp = comp_angle % 360;
                float comp2 = comp;
                bool is_a_le0 = false;
                if (comp2 < 0)
                {
                    comp2 = 360 + comp2;
                    is_a_le0 = true;
                }
                float in_angle_new = in_angle % 360;
                float in_2 = in_angle_new;
                if (in_2 < 0)
                {
                    in_2 = 360 + in_2;
                }
                in_angle = in_2;
                if (Mathf.Abs(in_2 - comp2) > 180)
                {
                    if (in_2 < comp2)
                    {
                        in_angle += 360;
                    }
                    else
                    {
                        in_angle -= 360;
                    }
                }
                if (is_a_le0)
                {
                    in_angle -= 360;
                }
                in_angle += pre_val * 360;
            }
            return in_angle;
        }

        /// <summary> 
        /// 用于 LateUpdate
        /// </summary> 
        public void ManualLateUpdate()
        {
            // Short-circuit: while faceRole is set, LerpUpdate is not called at all, so a running
            // lerp's timer stays frozen.
            if (this.faceRole == null && LerpUpdate())
            {
                return;
            }
            // In cinema mode the DOTween tweens own the transform.
            if (cinemaMode)
            {
                return;
            }
            if (target == null && !targetLess)
            {
                return;
            }
            if (!targetLess)
            {
                targetPos = target.position + targetOffset;

                FaceCamera();
            }
            // Eases pitch toward its goal; with rotateVDamping 5 at 60 fps, each frame closes
            // about 8% of the gap.
            _currentAngle = Mathf.Lerp(_currentAngle, this.angle, rotateVDamping * TimeHelper.curDeltaTime);

            // Uses a full-turn threshold, so the current yaw is only rewrapped after drifting a
            // whole 360 degrees from the goal.
            _currentHorAngle = FixAngle(_currentHorAngle, horAngle, 360);
            _currentHorAngle = Mathf.Lerp(_currentHorAngle, horAngle, rotateHDamping * TimeHelper.curDeltaTime);
            getCurrentPos();
            // The falloff is read before the decrement, so the first shake frame uses the full
            // amplitude.
            float ratio = shakeFalloff(_shakeTimer);
            _shakeTimer -= TimeHelper.curDeltaTime;
            if (_shakeTimer > 0)
            {
                float vx = _shakeAmount.x * ratio, vy = _shakeAmount.y * ratio, vz = _shakeAmount.z * ratio;
                float t = _shakeTimer;
                float xt = t + _phaseX, yt = t + _phaseY, zt = t + _phaseZ;
                // Passed to triFun as the full wave period, 1 / frequency.
                float halfT = 1.0f / _shakeFrequency;
                // A push along the view direction, at half the shake's overall strength, is added
                // to the per-axis waves.
                float rat = _shakeAmount.magnitude * ratio * 0.5f;
                _shakeOffset = new Vector3(triFun(xt, vx, halfT), triFun(yt, vy, halfT), triFun(zt, vz, halfT)) + (transform.forward * triFun(t, rat, halfT));
            }
            else
            {
                // Runs on every frame without a shake, keeping the offset at zero.
                endShake();
            }
            transform.position = _currentAxisPos + _currentOffsetPos + _shakeOffset;
            transform.rotation = Quaternion.AngleAxis(_currentHorAngle, Vector3.up) * Quaternion.AngleAxis(_currentAngle, Vector3.right);
            // FOV is eased separately at a fixed rate of 2, not through a damping field.
            _currentFov = Mathf.Lerp(_currentFov, FOV, 2.0f * Zero.ZeroEngine.Base.TimeHelper.curDeltaTime);
            if (_currentFov <= 0)
            {
                _currentFov = 1;
            }
            GetComponent<Camera>().fieldOfView = _currentFov;



            UpdateShowPos();

            //刷新当前镜头
            CurrentCameraRefreshTime--;
            if (move_camera_ctrl && CurrentCameraRefreshTime <= 0)
            {

                CameraSlowChangeInCity();
                CurrentCameraRefreshTime = CameraRefreshTimeDef;
            }


        }


        /// <summary>
        /// Stays in force until cleared by LerpMove without use_pos or by resetCamera; targetPos
        /// can be changed meanwhile.
        /// </summary>
        public bool targetLess = false;   //目标是否始终应位于屏幕中心，不管跟踪目标的位置，一直保持，直到改变targetPos
        public Transform target;
        Vector3 lastTargetPos = new Vector3();

        /// <summary>
        /// Records the followed position once it has moved at least 1 unit on x or z; height
        /// changes are ignored.
        /// </summary>
        private void UpdateShowPos()
        {
            if (target == null)
            {
                if (Mathf.Abs(targetPos.x - lastTargetPos.x) >= 1f || Mathf.Abs(targetPos.z - lastTargetPos.z) >= 1f)
                {
                    lastTargetPos = targetPos;

                }
            }
            else
            {
                if (Mathf.Abs(target.position.x - lastTargetPos.x) >= 1f || Mathf.Abs(target.position.z - lastTargetPos.z) >= 1f)
                {
                    lastTargetPos = target.position;

                }
            }
        }

        public void setPosImm()
        {
            // A pending SimpleLerpMove restore is completed at once: goals return to defaults and
            // the timer and lerp are stopped.
            if (lerpTimerHandle != null)
            {
                angle = default_angle;
                horAngle = 0.0f;
                targetOffset = default_offset;
                distance = default_distance;
                FOV = default_fov;
                lerpTimerHandle.Cancel();
                lerpTimerHandle = null;
                _lerpMove = false;
            }

            if (targetLess || target == null)
            {
                _currentAxisPos = targetPos;
            }
            else
            {
                _currentAxisPos = target.position + targetOffset;
            }
            // Copies the goals into the eased values so the following ManualLateUpdate places the
            // camera without easing. The FOV is not snapped here.
            _currentAngle = angle;
            _currentHorAngle = horAngle;
            _distance = distance;

            ManualLateUpdate();
        }

        public void setHorAngleImm(float value)
        {
            // Snaps the yaw without easing and applies it at once.
            horAngle = _currentHorAngle = value;
            ManualLateUpdate();
        }

        public void setDisImm(float value)
        {
            // Snaps distance; it takes effect on the next ManualLateUpdate call.
            distance = _distance = value;
        }
        public void setFOVImm(float value)
        {
            FOV = _currentFov = value;
        }
        //摇摆管理器shaking的底层过程如下面的四个方法

        /// <summary>
        /// 改变摇晃强弱的百分比
        /// </summary>
        /// <param name="time">Time.</param>
        float shakeFalloff(float time)
        {
            // Linear falloff from 1 to 0 as the timer runs out.
            float ratio = time / _shakeTime;
            return ratio;
        }

        float triFun(float t, float a, float T)
        {
            // Wraps t into one period by truncation. The return is a triangle wave: a at m=0, 0 at
            // T/4, -a at T/2 and a again at T.
            float m = t - ((int)(t / T)) * T;//三角波周期T
            return 2 * a * Mathf.Abs(1 - (2 / T) * m) - a;
        }

        void getCurrentPos()
        {
            // Eases the pivot toward targetPos, then the distance toward its goal, then rebuilds
            // the orbit offset from the already-eased angles.
            _currentAxisPos = Vector3.Lerp(_currentAxisPos, targetPos, movementAxisDamping * Zero.ZeroEngine.Base.TimeHelper.curDeltaTime);//计算当前的目标位置点或者视角中心位置的目标位置点
            //计算当前镜头当前的距离
            _distance = Mathf.Lerp(_distance, distance, distanceDamping * Zero.ZeroEngine.Base.TimeHelper.curDeltaTime);

            Vector3 v3 = new Vector3(0, 0, -_distance);
            v3 = Quaternion.AngleAxis(_currentAngle, Vector3.right) * v3;
            v3 = Quaternion.AngleAxis(_currentHorAngle, Vector3.up) * v3;
            _currentOffsetPos = v3;

        }

        void CameraSlowChangeInCity()
        {
        }
        /// <summary>
        /// 摄像机倾斜度逐渐改变
        /// </summary>
        /// <param name="fromAngle">From angle.</param>
        /// <param name="toAngle">To angle.</param>
        /// <param name="turnTime">Turn time.</param>
        void slowTurnToAngle(float fromAngle, float toAngle, float turnTime)
        {
            // Moves inst.angle toward toAngle by |from - to| / turnTime per call. Example: 25 to
            // 30 with turnTime 10 steps 0.5 per call.
            float change = Mathf.Abs(fromAngle - toAngle) / turnTime;

            if (change == 0)
            {
                return;
            }
            if (fromAngle > toAngle)
            {
                inst.angle-=change;
            }
            else
            {
                inst.angle+=change;
            }

        }
        /// <summary>
        /// 摄像机距离逐渐改变
        /// </summary>
        /// <param name="fromDistance">From distance.</param>
        /// <param name="toDistance">To distance.</param>
        /// <param name="turnTime">Turn time.</param>
        void slowTurnToDistance(float fromDistance, float toDistance, float turnTime)
        {
            // Same stepping as slowTurnToAngle, applied to inst.distance.
            float change = Mathf.Abs(fromDistance - toDistance) / turnTime;  //摄像机距离/转动时间

            if (change == 0)
            {
                return;
            }

            if (fromDistance > toDistance)
            {
                inst.distance-=change;
            }
            else
            {
                inst.distance+=change;
            }

        }

        /// <summary>
        /// 重置为默认的摄像机参数
        /// </summary>
        public void resetDefaultCamera()
        {
            // Restores the far near plane that LerpMove lowered to 0.3.
            Camera.main.nearClipPlane = 2.5f;
            _lerpMove = false;
            distance = default_distance;
            angle = default_angle;
            horAngle = 0.0f;
            FOV = default_fov;
            // Runs one frame so the new goals start applying right away; easing still moves toward
            // them over later frames.
            ManualLateUpdate();
        }

        /// <summary>
        /// 镜头移动完成后执行的callBack
        /// </summary>
        /// <param name="data">Data.</param>
        public delegate void CallBack(UnityEngine.Object data);
        /// <summary>
        /// 镜头完成之后执行的回调函数
        /// </summary>
        CallBack _callback = null;
        /// <summary>
        /// 重置摄像机
        /// </summary>
        /// <param name="dis">Dis.</param>
        /// <param name="agl">Agl.</param>
        /// <param name="horAgl">Hor agl.</param>
        public void resetCamera(float dis = 0.0f, float agl = 0.0f, float horAgl = 0.0f)
        {
            //初始化相机父物体
            Camera.main.transform.parent = null;
            //关闭过场动画模式
            cinemaMode = false;
            //设置目标对象为主角
            this.target = hero_followObject.transform;
            // Clearing targetLess makes the pivot follow the hero object again instead of a fixed
            // point.
            this.targetLess = false;
        }

        /// <summary>
        /// 将摄像机移动到相关的位置(过场动画)
        /// </summary>
        /// <param name="sourcePos">Source position.</param>
        /// <param name="targetPos">Target position.</param>
        /// <param name="time">Time.</param>
        /// <param name="callBack">Call back.</param>
        public void moveTo(Vector3 sourcePos, Vector3 targetPos, float time, CallBack callBack = null)
        {
            //设置过场动画开启
            cinemaMode = true;
            // A null callBack leaves any callback stored earlier in place, and that one fires when
            // this tween completes.
            if (callBack != null)
            {
                //绑定动画结束后执行的委托
                _callback = callBack;
            }
            //设置初始值位置
            gameObject.transform.localPosition = sourcePos;
            //利用tween动画设置目标点
            gameObject.transform.DOMove(targetPos, time, false).OnComplete(onComplete);
        }

        /// <summary>
        /// This method is an override of moveTo.  It simply fetches the position of the camera as the source position
        /// </summary>
        /// <param name="targetPos">Target position.</param>
        /// <param name="time">Time.</param>
        /// <param name="callBack">Call back.</param>
        public void moveTo(Vector3 targetPos, float time, CallBack callBack = null)
        {
            // Starts from the camera's current local position.
            moveTo(gameObject.transform.localPosition, targetPos, time, callBack);
        }

        /// <summary>
        /// Moves camera orientation to the given rotation
        /// </summary>
        /// <param name="rotation"></param>
        /// <param name="time"></param>
        /// <param name="callBack"></param>
        public void rotationTo(Vector3 rotation, float time, CallBack callBack = null)
        {
            cinemaMode = true;
            if (callBack != null)
            {
                _callback = callBack;
            }
            // RotateMode.Fast takes the shortest route, never turning more than 360 degrees.
            gameObject.transform.DORotate(rotation, time, RotateMode.Fast).OnComplete(onComplete);
        }

        /// <summary>
        /// 动画执行完后执行的委托
        /// </summary>
        public void onComplete()
        {
            // Cleared after invoking, so each stored callback runs once and receives this camera's
            // GameObject.
            if (_callback != null)
            {
                _callback(this.gameObject);
                _callback = null;
            }
        }
    }
}
