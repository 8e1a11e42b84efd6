using Zero.ZeroEngine.Base;

namespace Zero.Game.Consts
{
    public class GameDefine
    {
        public static bool LOAD_ASSETBUNDLE
        {
            get { 
                #if LOAD_ASSETBUNDLE
                return true;
                #else
                return false;
                #endif
            }
        }

        public static bool GAME_PUBLISH
        {
            get
            {
                // 以下情况为上线
                #if PUBLISH || GAME_DEV_PUBLISH || GAME_BETA_PUBLISH || GAME_TEST_PUBLISH || GAME_STABLE_PUBLISH
                return true;
                #else
                return false;
                #endif
            }
        }

        public static bool GAME_PUBLISH_NOTSHOWDEBUG
        {
            get
            {
                #if PUBLISH
                return true;
                #else
                return false;
                #endif
            }
        }

        public static bool GAME_DEV_PUBLISH
        {
            get
            {
                #if GAME_DEV_PUBLISH
                return true;
                #else
                return false;
                #endif
            }
        }

        public static bool GAME_BETA_PUBLISH
        {
            get
            {
                #if GAME_BETA_PUBLISH
                return true;
                #else
                return false;
                #endif
            }
        }

        public static bool GAME_TEST_PUBLISH
        {
            get
            {
                #if GAME_TEST_PUBLISH
                return true;
                #else
                return false;
                #endif
            }
        }

        public static bool GAME_STABLE_PUBLISH
        {
            get
            {
                #if GAME_STABLE_PUBLISH
                return true;
                #else
                return false;
                #endif
            }
        }

        public static bool UNITY_EDITOR
        {
            get
            {
                #if UNITY_EDITOR
                return true;
                #else
                return false;
                #endif
            }
        }

        public static bool UNITY_IPHONE
        {
            get
            {
                #if UNITY_IPHONE
                return true;
                #else
                return false;
                #endif
            }
        }

        public static bool UNITY_ANDROID
        {
            get
            {
                #if UNITY_ANDROID
                return true;
                #else
                return false;
                #endif
            }
        }

        public static bool UNITY_STANDALONE_WIN
        {
            get
            {
                #if UNITY_STANDALONE_WIN
                return true;
                #else
                return false;
                #endif
            }
        }

        public static bool INNER_ENV
        {
            get
            {
                #if INNER_ENV
                return true;
                #else
                return false;
                #endif
            }
        }

    }
}
