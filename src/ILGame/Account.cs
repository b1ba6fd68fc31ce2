/*
 * Plain property bag for one account's login and device details: channel and game identifiers,
 * version, platform, token and open id, device code and name, user identity, a sign value, a QR
 * code and phone-binding fields. It has no logic of its own, and each integer field stays 0 until
 * something assigns it.
 */
namespace ILGame
{
    public class Account
    {
        public string inputName { get; set; }

        /// <summary>
        /// 渠道号
        /// </summary>
        public int channel { get; set; }
        /// <summary>
        /// 渠道修改渠道包的ID，0代表正式服
        /// </summary>
        public int channelPackageId { get; set; }

        /// <summary>
        /// 游戏id
        /// </summary>
        public int gameId { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        public string version { get; set; }

        public string platform { get; set; }

        public string token { get; set; }

        public string openId { get; set; }

        public string package { get; set; }

        public string deviceCode { get; set; }

        public string deviceName { get; set; }

        public string username { get; set; }

        public string userId { get; set; }

        public string sign { get; set; }

        public int isShowPrivacy { get; set; }

        public string identified { get; set; }
        
        public string qrcode { get; set; }

        /// <summary>
        /// 账户绑定  手机号
        /// </summary>
        public string phone { get; set; }

        /// <summary>
        /// 1 表示  需要绑定手机号
        /// </summary>
        public int is_force_bind_phone { get; set; }

        /// <summary>
        /// An integer flag like is_force_bind_phone; it reads as 0 when never set.
        /// </summary>
        public int is_show_bind_phone { get; set; }
    }
}
