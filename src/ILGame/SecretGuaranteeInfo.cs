/*
 * Holds an achievement-point count and a state from the server, updating each one only when the
 * reply flags it as present.
 */
using ProtoVO;

namespace ILGame
{
    class SecretGuaranteeInfo
    {
        /// <summary>
        /// 成就点
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public int State { get; set; }

        public void setData(AckSecrectGuarantee info)
        {
            if(info.CountFlag_)
                Count = info.Count;

            if(info.StatusFlag_)
                State = info.Status;
        }
    }
}
