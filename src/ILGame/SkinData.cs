/*
 * Holds one skin entry: its id, its remaining time and its config row. It can be filled from a
 * server PBSkin or straight from config, and both paths reset the two wear flags to false.
 */
namespace ILGame
{
    public class SkinData
    {
        private int _id;
        private int _remainTime;
        private ConfigSkinVO _skinVo;

        public int Id { get { return _id; } }
        public int RemainTime { get { return _remainTime; } }
        public ConfigSkinVO SkinVo { get { return _skinVo; } }

        public bool IsWearSkin { get; set; }    //穿戴外形
        public bool IsWearAttri { get; set; }   //穿戴属性


        public void Init(ProtoVO.PBSkin data)
        {
            _id = data.Id;
            _remainTime = data.RemainTime;
            _skinVo = BrinoVex.HotSingleton<ConfigSkinMgr>.Ins.getVO(_id);
            IsWearSkin = false;
            IsWearAttri = false;
        }

        /// <summary>
        /// For skins known only from config, the remaining time is set to 0.
        /// </summary>
        public void Init(ConfigSkinVO vo)
        {
            _id = vo.id;
            _remainTime = 0;
            _skinVo = vo;
            IsWearSkin = false;
            IsWearAttri = false;
        }
    }
}
