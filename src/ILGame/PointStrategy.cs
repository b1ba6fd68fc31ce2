namespace ILGame
{
    /// <summary>
    /// Stored attribute-point plan: four allocated points plus the derived hp, def, quick and
    /// attack values.
    /// </summary>
    public class PointStrategy
    {
        /// <summary> 是否已经设置 </summary>
        public bool used { get; set; }

        /// <summary> 是否被锁定无法修改 </summary>
        public bool locked { get; set; }

        /// <summary> 方案名称 </summary>
        public string name { get; set; }

        /// <summary> 活力 </summary>
        public int vit { get; set; }

        /// <summary> 力量 </summary>
        public int str { get; set; }

        /// <summary> 敏捷 </summary>
        public int dex { get; set; }

        /// <summary> 坚韧 </summary>
        public int tgh { get; set; }

        public int hp { get; set; }
        public int def { get; set; }
        public int quick { get; set; }
        public int attack { get; set; }

        public int id { get; set; }

        public int serverUseId { get; set; }

        public ConfigAttributePointVO config { get; set; }

        /// <summary>
        /// Sets the id and loads its config row. config stays null if the table has no row for this
        /// id.
        /// </summary>
        public void Init(int id)
        {
            this.id = id;
            config = BrinoVex.HotSingleton<ConfigAttributePointMgr>.Ins.getVO(id);//获取配置表对应id的信息
        }
    }
}
