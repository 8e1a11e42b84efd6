/*
 * Compile-time and static switches and values for role debugging, movement speed, an arrow effect
 * path, model checks and drag timing.
 */
using Zero.ZeroEngine.Base;

namespace Zero.Game
{
	public class DebugConstant
	{
		public const bool ROLE_INFO_DEBUG = false;
		public const int ROLE_SPEED = 500;

		public const string ARROW_EFFECT_RESOURCES_URL = "Zero/Effect/Main/20001";

		public static float MODEL_CHECK_RADIUS = 0.3f;
		public const float DURATION_IS_DRAG = 0.3f;
		public const bool IS_LOAD_WITH_STREAMMING = false;
	}
}
