/*
 * A follow camera that positions itself in LateUpdate from a pitch (angle), a yaw (horAngle) and a
 * distance around the target's position plus targetOffset. It damps each of these values and the
 * field of view toward their targets. When faceRole is set, it also turns the yaw toward that
 * object. LerpMove starts a timed tween that takes over from normal following until it ends.
 * SimpleLerpMove schedules a tween back to the defaults after it.
 */
using UnityEngine;

namespace Zero.PaoDitu
{
	public class CameraFollow : MonoBehaviour {
		
		public delegate void CallBack(Object data);
		
		/// <summary>
		/// default_offset is static, so it is initialised before any instance exists and this field
		/// starts at (0, 11.1, -14.8).
		/// </summary>
		public Vector3 targetOffset = default_offset;
		private static Vector3 default_offset = new Vector3(0, 11.1f, -14.8f);
	
	
		private static Vector3 default_lerp_offset= new Vector3(0, 2.0f, 0);
		
		public bool cinemaMode;
	
		public static int CameraRefreshTimeDef=10;//相机移动频率
	
		public const float default_distance 	= 0f;
		public const float default_angle 		= 36.6f;
		public const float default_city_angle 	= 25f;
		public const float default_move_angle 	= 30f;
		public const float default_horAngle 		= 0f;
		public const float default_fov 	= 35;
	
	
		
		public static CameraFollow inst;
		
		public static GameObject hero_followObject;
		
		
		public bool targetLess;
		public Transform target;
		public Transform faceRole;// 人脸对着这个对象，取消标准的摄像机跟随坐标
		public Vector3 targetPos;
		public float distance ;
		public float _angle = 36.6f;
		 public float angle
		{
			get
			{
				return this._angle;
			}
			set
			{
				this._angle = value;
			}
		}
	
		/// <summary>
		/// This value times Time.deltaTime is the Lerp fraction used in getCurrentPos. At 60 fps,
		/// the default 20 moves about a third of the remaining gap per frame.
		/// </summary>
		public float movementAxisDamping = 20f;
		
		public float lerpAxisDamping = 5f;
		public float distanceDamping = 2f;
		
		public float rotateHDamping = 1;
		
		
		public float rotateVDamping = 5;
		
		private Vector3 _currentOffsetPos;
		
		
		private Vector3 _currentAxisPos;
		
		
		private float _distance;
		
		private float _currentAngle;
		
		
		private float _currentHorAngle;
		
		public float _horAngle;
		 public float horAngle
		{
			get
			{
				return this._horAngle;
			}
			set
			{
				this._horAngle = value;
			}
		}
		
		public float FOV = 35f;
		
		
		private float _currentFov;
		
		void  Awake ()
		{
			inst=this;
				
			var go = hero_followObject;
			if(go != null){
				target = go.transform;
			}
	
		}
		
		private bool _lerpMove;
		
		/// <summary>
		/// With lerp_type 1, the arguments are absolute targets, the look point is raised by
		/// default_lerp_offset, and the yaw is unwrapped so the tween takes the short way round.
		/// With any other type, the changes are added to the current angles and to the default
		/// distance and FOV. Any pending SimpleLerpOut is cancelled and rescheduled for after
		/// inTime + holdTime.
		/// </summary>
		public void SimpleLerpMove(int lerp_type, float change_angle, float change_horangle, float change_distance, float change_fov, float inTime, float holdTime, float outTime)
		{
			if (lerp_type == 1)
			{
				targetOffset = default_lerp_offset;
				change_horangle = FixAngle(change_horangle, horAngle, 180);
				LerpMove(false, Vector3.zero, change_angle, change_horangle, change_distance, change_fov, inTime);
			}
			else
			{
				LerpMove(false, Vector3.zero, angle + change_angle, horAngle + change_horangle, default_distance + change_distance, default_fov + change_fov, inTime);
			}
			_simpleOutTime = outTime;
			CancelInvoke("SimpleLerpOut");
			Invoke("SimpleLerpOut", inTime + holdTime);
		}
		
		private float _simpleOutTime;
		
		private void SimpleLerpOut()
		{
			LerpMove(false, Vector3.zero, default_angle, 0f, 0f, default_fov, _simpleOutTime);
		}
	
		/// <summary>
		/// Starts the tween from the current damped values and runs it over time seconds. With
		/// use_pos, target is dropped and the look point tweens from targetPos to to_pos. Because
		/// target stays null afterwards, the camera keeps following that fixed point.
		/// </summary>
		public void LerpMove(bool use_pos, Vector3 to_pos, float to_angle, float to_horangle, float to_distance, float to_fov, float time)
		{
			Camera.main.nearClipPlane = 0.3f;
			_lerpMove = true;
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
			_org_angle = _currentAngle;
			_org_horangle = _currentHorAngle;
			_org_distance = _distance;
			_org_fov = _currentFov;
			_to_angle = to_angle;
			_to_horangle = to_horangle;
			_to_distance = to_distance;
			_to_fov = to_fov;
			lerp_last_time = lerp_timer = time;
		}
		
		private Vector3 _org_pos;
		private float _org_angle;
		private float _org_horangle;
		private float _org_distance;
		private float _org_fov;
		
		private Vector3 _to_pos;
		private float _to_angle;
		private float _to_horangle;
		private float _to_distance;
		private float _to_fov;
		
		
		private float lerp_timer;
		private float lerp_last_time;
		
		/// <summary>
		/// Returns true while the tween runs, which makes LateUpdate skip normal following for that
		/// frame. Progress is p = 1 - remaining/total, so time 2 with 0.5 left gives p = 0.75. A
		/// duration of zero or less gives p = 1 at once. The public fields are overwritten so that
		/// normal following resumes from the end values.
		/// </summary>
		private bool LerpUpdate()
		{
			if (_lerpMove)
			{
				lerp_timer -= Time.deltaTime;
				if (lerp_timer <= 0)
				{
					_lerpMove = false;
					lerp_timer = 0;
				}
				float p = 1.0f;
				if (lerp_last_time > 0)
				{
					p = 1.0f - (lerp_timer / lerp_last_time);
				}
				
				angle = _currentAngle = Mathf.Lerp(_org_angle, _to_angle, p);
				horAngle = _currentHorAngle = Mathf.Lerp(_org_horangle, _to_horangle, p);
				if (targetLess)
				{
					targetPos = _currentAxisPos = Vector3.Lerp(_org_pos, _to_pos, p);
				}
				else if (target != null)
				{
					targetPos = target.position + targetOffset;
					_currentAxisPos = Vector3.Lerp(_currentAxisPos, targetPos, lerpAxisDamping*Time.deltaTime);
				}
				
				distance = _distance = Mathf.Lerp(_org_distance, _to_distance, p);
				
				var dirVec = new Vector3(0f, 0f, -_distance);
				dirVec = Quaternion.AngleAxis(_currentAngle, Vector3.right) * dirVec;
				dirVec = Quaternion.AngleAxis(_currentHorAngle, Vector3.up) * dirVec;
				_currentOffsetPos = dirVec;
				
				transform.position = _currentAxisPos + _currentOffsetPos;
				transform.rotation = Quaternion.AngleAxis(_currentHorAngle, Vector3.up) * Quaternion.AngleAxis(_currentAngle, Vector3.right);
				FOV = _currentFov = Mathf.Lerp(_org_fov, _to_fov, p);
				if (_currentFov <= 0) {
					_currentFov = 1;
				}
				GetComponent<Camera>().fieldOfView = _currentFov;
			}
			return _lerpMove;
		}
		
		//angle-由水平轴向上为正，-90-90度之间
		//horAngle-由前向右为正,-180~180之间
		
		float FixAngle(float in_angle, float comp_angle, float change_value)
		{
			// Shifts in_angle by whole turns so it lies within 180 degrees of comp_angle, but only
			// when the gap is at least change_value. For example, 350 against 10 with a
			// change_value of 180 becomes -10.
			if (Mathf.Abs(in_angle - comp_angle) >= change_value)		//拐弯超过180度,则反向旋转.
			{
				int add360times = (int)(comp_angle/360);
				float ca360 = comp_angle % 360;
				float ca = ca360;
				bool fixed_negtive = false;
				if (ca < 0)				//if comp angle < 0, then corrent it.
				{
					ca = 360 + ca;
					fixed_negtive = true;
				}
				float ia360 = in_angle % 360;
				float ia = ia360;
				if (ia < 0)				//if in angle < 0, then corrent it.
					ia = 360 + ia;
				in_angle = ia;
				if (Mathf.Abs(ia - ca) > 180)
				{
					if (ia < ca)
						in_angle += 360;
					else
						in_angle -= 360;
				}
				if (fixed_negtive)		//if comp angle < 0, then restore it.
				{
					in_angle -= 360;
				}
				in_angle += (add360times*360);
			}
			return in_angle;
		}
	
		
		/// <summary>
		/// Finds the yaw that points target at faceRole by briefly turning target with LookAt, then
		/// restores target's rotation. The distance between target and faceRole sets the camera's
		/// distance, pitch and yaw damping: 6 or less uses the _min values, more than 20 uses the
		/// _max values, and anything between blends them. For example, a distance of 13 gives a
		/// camera distance of 14 and an angle of 30.
		/// </summary>
		private void FaceCamera()
		{
			
			if(faceRole != null && target!=null)
			{
			 Quaternion oldr = target.gameObject.transform.rotation;//保存朝向
				
				target.gameObject.transform.LookAt(faceRole.gameObject.transform);
				
				Vector3 euler = target.transform.rotation.eulerAngles;
				
				float angleY = euler.y;
			
				angleY =FixAngle(angleY,horAngle,180);
				
					
				
				horAngle = angleY;
			
				target.transform.rotation = oldr;//恢复朝向
	
				float dist=Vector3.Distance(faceRole.gameObject.transform.position,target.gameObject.transform.position);
			
				if(dist<6)
				{
					distance=face_dist_min;
					angle=face_angle_min;
					rotateHDamping=face_rotateDamp_min;
				}
				else if(dist>20)
				{
					distance=face_dist_max;
					angle=face_angle_max;
					rotateHDamping=face_rotateDamp_max;
				}
				else
				{
					distance=face_dist_min+(face_dist_max-face_dist_min)*(dist-6)/14;
					angle=face_angle_min+(face_angle_max-face_angle_min)*(dist-6)/14;
					rotateHDamping=face_rotateDamp_min+(face_rotateDamp_max-face_rotateDamp_min)*Mathf.Pow((((float) dist-6)/14),1.2f);
				}
			}
		}
			public float face_dist_min = 20;
			public float face_dist_max  = 8;
			public float face_angle_min = 50;
			public float face_angle_max = 10;
			public float face_rotateDamp_min=0.08f;
			public float face_rotateDamp_max=1.0f;
		
		/// <summary>
		/// Each frame, a running tween takes over unless faceRole is set, in which case the tween
		/// is not advanced at all. cinemaMode freezes the camera, and having neither a target nor
		/// targetLess leaves it where it is. Otherwise the pitch and yaw are damped and the FOV
		/// eases toward FOV at rate 2.
		/// </summary>
		void LateUpdate ()
	    {
			if (faceRole == null)
			{
				if (LerpUpdate())return;
			}
				
	
			
			if(cinemaMode)
				return;
			
			if(null == target && !targetLess)
				return;
			
			if (!targetLess)
			{
				targetPos=target.position+targetOffset;
		
				//相机面向主角的处理,这是游戏里恶心的地方
				FaceCamera();
			}
			
			_currentAngle=Mathf.Lerp(_currentAngle,angle,rotateVDamping*Time.deltaTime);
			// With a change_value of 360, the yaw is unwrapped only when the gap is a full turn or
			// more; for example, 10 against 370 becomes 370.
			_currentHorAngle=FixAngle(_currentHorAngle,horAngle,360);
			_currentHorAngle =Mathf.Lerp(_currentHorAngle ,horAngle,rotateHDamping*Time.deltaTime);
			 getCurrentPos();		
			
			transform.position = _currentAxisPos + _currentOffsetPos;
			
			transform.rotation=Quaternion.AngleAxis(_currentHorAngle,Vector3.up)*Quaternion.AngleAxis(_currentAngle,Vector3.right);
			
			_currentFov = Mathf.Lerp(_currentFov, FOV, 2 * Time.deltaTime);
			if (_currentFov <= 0f) {
				_currentFov = 1;
			}
			GetComponent<Camera>().fieldOfView = _currentFov;
		}
		
		/// <summary>
		/// Triangle wave with period T and amplitude a. It gives a at k = 0 and -a at k = T/2; for
		/// example, a = 1, T = 4 and t = 1 give 0.
		/// </summary>
		private float triFun(float t,float a,float T)
		{
			float k;
			float x;
			k = t - (int)(t/T)*T;
			x = Mathf.Abs(1 - (2*k) / T);
			return  2*a*x-a;
			
		}
		
		
		/// <summary>
		/// The offset (0,0,-_distance) is pitched and then yawed, matching the rotation set in
		/// LateUpdate. With a pitch of 90, the camera sits straight above the look point at (0,
		/// distance, 0).
		/// </summary>
		private void getCurrentPos()
		{
			_currentAxisPos=Vector3.Lerp(_currentAxisPos,targetPos,movementAxisDamping*Time.deltaTime);
			_distance=Mathf.Lerp(_distance,distance,distanceDamping*Time.deltaTime);
			
			Vector3 dirVec = new Vector3(0f,0f,-_distance);
			dirVec = Quaternion.AngleAxis(_currentAngle,Vector3.right) * dirVec;
			dirVec = Quaternion.AngleAxis(_currentHorAngle,Vector3.up) * dirVec;
			_currentOffsetPos = dirVec;
	
		}
	
		
	}
}
