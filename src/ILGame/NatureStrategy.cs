/*
 * Settable record of a named element weight plan, holding its use and lock flags, its ids and its
 * config row.
 */
namespace ILGame
{
    public class NatureStrategy
    {
        /// <summary> 是否已经设置 </summary>
        public bool used { get; set; }

        /// <summary> 是否被锁定无法修改 </summary>
        public bool locked { get; set; }

        //方案名称
        public string name { get; set; }

        /// <summary>土属性权重(1~5)self</summary>
        public int earth { get; set; }
        /// <summary>火属性权重(1~5)self</summary>
        public int fire { get; set; }
        /// <summary>风属性权重(1~5)self</summary>
        public int wind { get; set; }
        /// <summary>水属性权重(1~5)</summary>
        public int water { get; set; }

        public int id { get; set; }

        public int serverUseId { get; set; }

        /// <summary>
        /// True when all four weights are 0, meaning the plan has no values yet.
        /// </summary>
        public bool IsNeedSet
        {
            get
            {
                return earth + fire + wind + water == 0;
            }
        }

        public ConfigAttributePointVO config { get; set; }

        /// <summary>
        /// Stores the id, then fetches the config row for that id.
        /// </summary>
        public void Init(int id)
        {
            this.id = id;
            config = BrinoVex.HotSingleton<ConfigAttributePointMgr>.Ins.getVO(id);//获取配置表对应id的信息
        }
    }
}
