/*
 * Moves a character either in a joystick direction or along a pathfinding route to a target point,
 * turning it smoothly and snapping it onto the ground each frame. Update calls MoveUpdate, which
 * advances any turn in progress, lets a non-zero joyDir move through the CharacterController and
 * discard the route, and otherwise walks the waypoints in NextMoveStep. GoToPosition and SeekPath
 * ask the A* Seeker for a route, and each request gets a new _index so that only the newest
 * callback installs its path through SetPath. Reaching the last waypoint, or calling StopMove,
 * resets the movement state in EndMove.
 */
using System.Collections.Generic;
using Pathfinding;
using UnityEngine;

namespace Zero.PaoDitu
{
	public class LogicCtrl : MonoBehaviour
	{
		public delegate void OnPathVectorDelegate(List<Vector3> p, int index);

		private float _speed = 0.5f;

		public float Speed
		{
			get { return _speed; }
		}

		private Vector3 _seekDest = Vector3.zero;
		private float _baseSpeed = 0.1f;
		public float BaseSpeed
		{
			get { return _baseSpeed; }
		}

		private Vector3 _dest = Vector3.zero;
		private float _radius = 0;

		/// <summary>
		/// Progress of the current turn, from 0 to 1, used as the Lerp factor; -1 means no turn is
		/// running.
		/// </summary>
		private float _rotationRate = -1.0f;
		private float rotationSpeed = 6.0f;

		private Seeker _seeker = null;
		private SimpleSmoothModifier _ssm = null;

		public bool sendWalkToServer = true;



		private bool _lockDir = false;



		private Quaternion _originRotation;
		private Quaternion _targetRotation;
		public bool walking = false;
		public float walkingTime = 0;
		public Vector3 moveDir = Vector3.forward;
		/// <summary>
		/// GoToPosition ignores a new destination within 0.5 units of the current one (compared as
		/// 0.25 squared) while the character is already walking.
		/// </summary>
		private static float ignoreOffsetLen = 0.5f;
		private static float sqrIgnoreOffsetLen = ignoreOffsetLen * ignoreOffsetLen;
		private Vector3[] _path = null;
		protected int _currentWaypoint = 0;
		/// <summary>
		/// Counts route requests; together with _indexPath it lets OnPathSeeked accept only the
		/// first result of the newest request.
		/// </summary>
		private int _index = 0;

		public bool _turnPath = true;

		private bool _indexPath = true;

		/// <summary>
		/// While positive, the joyDir setter ignores changes and MoveUpdate skips joystick
		/// movement, so a forced GoToPosition runs without interruption; MoveUpdate counts it down
		/// by the frame time.
		/// </summary>
		private float _forceTime = 0;

		public float TurnSpeed = 10;

		/// <summary>
		/// Resets the tunables and makes sure a Seeker, a SimpleSmoothModifier and a
		/// CharacterController are present, sizing the controller to a capsule 2 units tall with
		/// radius 0.5, centred 1 unit up. It then sets the base speed and the current speed to 3.5.
		/// </summary>
		private void Awake()
		{
			_rotationRate = -1.0f;
			rotationSpeed = 6.0f;
			sendWalkToServer = true;
			_indexPath = true;
			_turnPath = true;
			moveDir = Vector3.forward;
			_forceTime = 0;
			TurnSpeed = 10f;

			_seeker = gameObject.GetComponent<Seeker>();
			if (_seeker == null)
			{
				_seeker = gameObject.AddComponent<Seeker>();
			}

			_ssm = gameObject.GetComponent<SimpleSmoothModifier>();
			if (_ssm == null)
			{
				_ssm = gameObject.AddComponent<SimpleSmoothModifier>();
			}

			CC = gameObject.GetComponent<CharacterController>();
			if (CC == null)
			{
				CC = gameObject.AddComponent<CharacterController>();
			}
			CC.center = new Vector3(0, 1f, 0);
			CC.radius = 0.5f;
			CC.height = 2;
			CC.stepOffset = 0.8f;

			SetBaseMoveSpeed(3.5f);
			UpdateMoveSpeed(3.5f, true);
		}


		private CharacterController CC;
		private Vector3 _joyDir = Vector3.zero;
		public Vector3 joyDir
		{
			get { return _joyDir; }
			// Going from zero to a direction marks walking and records the start time; going back
			// to zero clears both. Switching between two non-zero directions changes only the
			// direction.
			set
			{
				if (_forceTime > 0)
				{
					return;
				}

				if (_joyDir == value)
					return;
				if (_joyDir == Vector3.zero)
				{
					walking = true;
					walkingTime = Time.time;
				}
				else if (value == Vector3.zero)
				{
					walking = false;
					walkingTime = 0;
				}

				_joyDir = value;
			}
		}


		public void SetBaseMoveSpeed(float speed)
		{

			_baseSpeed = speed;
			UpdateMoveSpeed(_speed, true);
		}

		/// <summary>
		/// Negative speeds are clamped to 0.
		/// </summary>
		public void UpdateMoveSpeed(float speed, bool updateAnim)
		{
			_speed = speed > 0 ? speed : 0;
		}


		public void SeekPath(Vector3 des)
		{
			_index++;
			_indexPath = true;
			_seekDest = des;
			StarPath(_seeker, gameObject.transform.position, _seekDest, OnPathSeeked, _index);
		}

		/// <summary>
		/// With an active A* graph the request is asynchronous, and the method returns the new
		/// Path's vectorPath list as it stands before the callback runs. Without a graph, the
		/// callback fires at once with a one-point route straight to end.
		/// </summary>
		List<Vector3> StarPath(Seeker s, Vector3 begin, Vector3 end, OnPathVectorDelegate callback, int index)
		{
			if (AstarPath.active)
			{
				OnPathDelegate func = delegate (Pathfinding.Path p) {
					callback.Invoke(p.vectorPath, index);
				};
                var path = s.StartPath(begin, end, func);
                return path.vectorPath;
			}
			else
			{
				List<Vector3> li;
				li = new List<Vector3>() { end };
				callback.Invoke(li, index);
				return li;
			}
		}


		/// <summary>
		/// Drops callbacks from older requests, and any repeat after the first accepted result of
		/// the current request.
		/// </summary>
		void OnPathSeeked(List<Vector3> p, int index)
		{
			if (index == _index && _indexPath)
			{
				_indexPath = false;
				Vector3[] path = p.ToArray();
				SetPath(path, 0);
			}
		}


		public void GoToPosition(Vector3 dest, float forceTime = 0)
		{
			if ((dest - _dest).sqrMagnitude < sqrIgnoreOffsetLen && walking)
			{
				return;
			}
			walking = true;
			_forceTime = forceTime;
			_radius = 0;
			_dest = dest;

			// A direct two-point line is stored first, so movement can follow it until SeekPath's
			// result replaces it through SetPath.
			_path = new Vector3[2];
			_path[0] = this.gameObject.transform.position;
			_path[1] = dest;
			SeekPath(dest);
		}


		private void EndMove(bool animImm = false)
		{
			_turnPath = true;
			// Setting _dest to the current position makes GoToPosition's near-destination check
			// compare against where the character stopped.
			_dest = gameObject.transform.position;
			_path = null;
			_indexPath = false;
			_currentWaypoint = 0;
			walking = false;
			walkingTime = 0;
			_rotationRate = -1;
			_joyDir = Vector3.zero;
		}

		public void StopMove(bool animImm = false)
		{
			EndMove(animImm);
		}

		/// <summary>
		/// Casts down from y 99999 onto the Ground1 layer; if nothing is hit, the height falls back
		/// to 0.
		/// </summary>
		private Vector3 GroundPos(Vector3 pos)
		{
			RaycastHit hit;
			if (Physics.Raycast(new Vector3(pos.x, 99999, pos.z), Vector3.down, out hit, float.MaxValue, 1 << LayerMask.NameToLayer("Ground1")))
				return hit.point;
			else
				return new Vector3(pos.x, 0, pos.z);
		}

		/// <summary>
		/// Moves along the horizontal offset to the current waypoint by speed times deltaTime. If
		/// the step would overshoot, it snaps to the waypoint and recurses with the leftover time.
		/// Example: at speed 3.5 and delta 0.1 the step is 0.35; a waypoint 0.2 away is reached,
		/// leaving 0.1 - 0.2/3.5 ≈ 0.043 s for the next segment.
		/// </summary>
		private void NextMoveStep(float deltaTime)
		{
			if (deltaTime <= 0)
			{
				return;
			}

			if (_radius > 0 && Vector3.Distance(gameObject.transform.position, _dest) <= _radius)
			{
				_path = null;
				_currentWaypoint = 0;
			}
			Vector3 moveLength = _path [_currentWaypoint] - gameObject.transform.position;
			moveLength.y = 0;
			Vector3 moveNextLenth = moveLength.normalized * _speed * deltaTime;
			moveDir = moveLength.normalized;

			bool nextWayPoint = false;

			Vector3 moveLengthTemp = moveLength;
			moveLengthTemp.y = 0;

			// A waypoint closer than 0.1 horizontally counts as reached without moving.
			if (moveDir == Vector3.zero || moveLengthTemp.magnitude < 0.1f)
			{
				nextWayPoint = true;
			}
			else if (moveNextLenth.sqrMagnitude >= moveLength.sqrMagnitude)
			{
				gameObject.transform.position = _path [_currentWaypoint];
				nextWayPoint = true;
			}

			if (!nextWayPoint)
			{
				gameObject.transform.Translate(moveNextLenth, Space.World);
			}
			else
			{
				_currentWaypoint += 1;
				// The last waypoint ends the move through EndMove; earlier ones turn toward the
				// next waypoint when _turnPath is set.
				if (_currentWaypoint < _path.Length)
				{
					if (_turnPath)
					{
						SetDesRotation(_path [_currentWaypoint], false, TurnSpeed);
					}
					float timeRequired = moveLength.magnitude / _speed;
					deltaTime -= timeRequired;
					NextMoveStep(deltaTime);
				}
				else
				{
					_path = null;
					_currentWaypoint = 0;
					EndMove();
				}
			}
		}


		private void MoveUpdate(float elapsedTime)
		{
			if (_rotationRate != -1)
			{
				// The rate grows by rotationSpeed per second, so at the default TurnSpeed of 10 a
				// turn finishes in 0.1 s.
				_rotationRate += rotationSpeed * Time.deltaTime;
				if (_rotationRate >= 1)
				{
					gameObject.transform.rotation = _targetRotation;
					_rotationRate = -1;
				}
				else
				{
					if (_originRotation != _targetRotation)
					{
						gameObject.transform.rotation = Quaternion.Lerp(_originRotation, _targetRotation, _rotationRate);
					}
					else
					{
						_rotationRate = -1;
					}
				}

			}
			if (_forceTime > 0)
			{
				_forceTime -= elapsedTime;
			}
			_lockDir = false;

			// Once any forced time has run out, joystick input takes priority and returns early,
			// skipping the route.
			if (_forceTime <= 0 && JoyMove(elapsedTime))
				return;

			if (_path == null)
			{
				_forceTime = 0;
				return;
			}
			if (_path.Length <= _currentWaypoint)
			{
				StopMove(false);
				return;
			}

			NextMoveStep(elapsedTime);
		}

		/// <summary>
		/// Moves through the CharacterController so that collisions apply, and clears the route so
		/// that releasing the stick does not resume it.
		/// </summary>
		bool JoyMove(float elapsedTime)
		{
			if (joyDir == Vector3.zero)
				return false;

			Vector3 moveNextLenth = joyDir * _speed * elapsedTime;

			if (_turnPath)
			{
				SetDesRotation(joyDir, false, TurnSpeed, true);
			}

			CC.Move(moveNextLenth);
			_path = null;
			_dest = Vector3.zero;
			return true;
		}

		/// <summary>
		/// With Dir set, target is a direction; otherwise it is a point to face. Height is ignored
		/// either way, and a zero direction keeps the previous target rotation. A speed of 0 turns
		/// at once, while any other speed lets MoveUpdate lerp at that rate. lockOneFrame blocks
		/// further calls until MoveUpdate clears _lockDir on its next run.
		/// </summary>
		public void SetDesRotation(Vector3 target, bool lockOneFrame, float speed, bool Dir = false)
		{
			if (_lockDir)
			{
				return;
			}
			_lockDir = lockOneFrame;


			_originRotation = gameObject.transform.rotation;

			Vector3 dirVector;
			if (Dir)
			{
				dirVector = target;
			}
			else
			{
				dirVector = target - gameObject.transform.position;

			}


			dirVector.y = 0;
			if (dirVector != Vector3.zero)
			{
				_targetRotation = Quaternion.LookRotation(dirVector, Vector3.up);
				_rotationRate = 0;
			}
			if (speed == 0)
			{
				gameObject.transform.rotation = _targetRotation;
				_rotationRate = -1;
			}
			rotationSpeed = speed;
		}

		/// <summary>
		/// Keeps an existing walkingTime, and faces the starting waypoint when turning is enabled
		/// and that index exists.
		/// </summary>
		public void SetPath(Vector3[] path, int wayPointIndex)
		{
			if (walkingTime == 0)
			{
				walkingTime = Time.time;
			}

			_path = path;
			_currentWaypoint = wayPointIndex;
			if (_turnPath && path.Length > wayPointIndex)
			{
				SetDesRotation(path[wayPointIndex], false, TurnSpeed);
			}
		}

		public void Update()
		{
			float deltaTime = Time.deltaTime;
			MoveUpdate(deltaTime);
			// Snapping after movement keeps the character on the Ground1 surface, whatever heights
			// the route's waypoints have.
			gameObject.transform.position = GroundPos(gameObject.transform.position);
		}

		public void Dispose()
		{
		}
	}
}
