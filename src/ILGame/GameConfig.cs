/*
 * Holds shared constants and helpers for frame counting, where frame numbers wrap around below
 * FrameNoMax. The two helpers decide distance and order between frame numbers with the 30000
 * threshold. The static strings hold scene names, audio category names and storage key names.
 */
namespace ILGame
{
	public class GameConfig
	{
        //帧相关
        public const int FrameNoMax = 32760;    //帧计数最大值
        public const int FrameNoMin = 1;        //帧计数最小值
        public const int FrameNoCircleFlag = 30000;    //帧记数是否进入一周标志
        public const int Position_Precision = 1000;    //坐标精度
        public const int UpdateDelay = 16;     //逻辑刷新时间间隔
        public const int SyncFrame = 6;        //同步随机种子间隔
        public const int DelayFrame = 6;       //ping的延迟过大, 延迟一些帧启动战斗, 收到进入战斗协议后, 比对的确切需要启动的帧数
        public const int MaxDiffFrame = 60;     //之前收到的和目标收到的相差多少帧, 就快进
        public const float DeltaTime = 0.016f; //一帧的时间
        public const float Accelerate = 0.080000006f;  //加速度
        public const float Deceleration = 0.013333335f;//减速度

        /// <summary>
        /// Gives the number of frames from one frame to another. If to is behind from by less than
        /// 30000, it returns 0. For example, from 100 to 130 gives 30, and from 32750 to 5 gives
        /// 32760 - 32750 + 5 = 15.
        /// </summary>
        public static int FrameCountBetween(int from, int to)
        {
            if (to >= from)
            {
                return to - from;
            }
            else
            {
                if (from - to < FrameNoCircleFlag)
                {
                    return 0;
                }
                return FrameNoMax - from + to;
            }
        }

        /// <summary>
        /// Returns true if frame is numerically greater than before. It also returns true if before
        /// is at least 30000 and frame is below 1000, the value of Position_Precision. For example,
        /// frame 5 with before 30500 gives true, and frame 1200 with before 30500 gives false.
        /// </summary>
        public static bool IsFrameAfter(int frame, int before)
        {
            if (frame > before)
            {
                return true;
            }
            else
            {
                if (before >= FrameNoCircleFlag && frame < Position_Precision)
                {
                    return true;
                }
            }
            return false;
        }

		public static string Audio_BackGround = "bgm";
		public static string Audio_Effect = "effect";
		public static string Scene_Init = "LoginScene";
		public static string Scene_Game = "GameScene";
		public static string Scene_ReLogin = "GameScene";
		public static string KEY_ACCOUNT = "KEY_ACCOUNT_1";
		public static string KEY_OPEN_ID = "KEY_OPEN_ID_1";
		public static string KEY_SERVER_SELECTED = "KEY_SERVER_SELECTED_1";
		public static string KEY_SERVER_LAST_ID = "KEY_SERVER_LAST_ID_1";
		public static string KEY_RECECT_AGREEMENT = "KEY_RECECT_AGREEMENT_1";
		public static string KEY_SDK_USER = "KEY_SDK_USER_1";
		public static string KEY_SDK_PWD = "KEY_SDK_PWD_1";
		public static string KEY_MultilingualType = "KEY_MultilingualType_1";

		public static string GAME_RMB = "￥";
		public static string GAME_PAY_COIN = "$";
	}
}
