using ProtoVO;
using UnityEngine;

namespace ILGame
{
    /// <summary>
    /// 奖励物品结构
    /// </summary>
    public class RewardItemData
    {

        /// <summary>
        /// 物品ID
        /// </summary>
        public int ItemId { get; set; }

        /// <summary>
        /// 物品数量
        /// </summary>
        public int RewardNum { get; set; }

        /// <summary>
        /// 物品状态
        /// </summary>
        public int ItemState { get; set; }
    }
}
