using BrinoVex;
using Zero;

namespace ILGame
{
    public class RechargeInfo
    {
        private int configId;
        private ConfigPayVO payVO;

        /// <summary>
        /// A missing pay config is logged, but the object is still created with a null PayVO.
        /// </summary>
        public void Init(int configId)
        {
            this.configId = configId;
            payVO = HotSingleton<ConfigPayMgr>.Ins.getVO(configId);
            if(payVO == null)
            {
                Log.ZeroError($"充值配置为空，configId={configId}");
            }
        }

        /// <summary>
        /// 配置的VO
        /// </summary>
        public ConfigPayVO PayVO
        {
            get
            { return payVO; }
        }
    }
}
