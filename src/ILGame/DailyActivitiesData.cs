/*
 * Stores one daily activity's server state, copying only the fields whose presence flags are set
 * so that partial updates leave the rest intact. GetLevelLimit reads the activity's config row and
 * reports its level requirement, either as a task-level pair or as a pair split from a single
 * level value.
 */
namespace ILGame
{
    public class DailyActivitiesData
    {
        private int id;
        private int state;
        private int count;
        private int degree;
        private int fightType;
        private int totalCount;
        private int crossType;

        public int Id
        {
            get { return id; }
        }
        
        public int State
        {
            get { return state; }
        }
        
        public int Count
        {
            get { return count; }
        }
        
        public int Degree
        {
            get { return degree; }
        }
        
        public int TotalCount
        {
            get { return totalCount; }
        }
        
        public int FightType
        {
            get { return fightType; }
        }

        public int CrossType => crossType;
        
        public void setData(ProtoVO.PBActivitiesDailyInfo info)
        {
            if (info.IdFlag_)
                id = info.Id;
            if(info.StateFlag_)
                state = info.State;
            if(info.CountFlag_)
                count = info.Count;
            if(info.DegreeFlag_)
                degree = info.Degree;
            if(info.FightTypeFlag_)
                fightType = info.FightType;
            if (info.CrossTypeFlag_)
                crossType = info.CrossType;
            if(info.TotalCountFlag_)
                totalCount = info.TotalCount;
            
        }

        /// <summary>
        /// 获取等级限制参数
        /// true为取等级配置，false为取任务等级配置
        /// </summary>
        /// <param name="lvArg1"></param>
        /// <param name="lvArg2"></param>
        /// <returns></returns>
        public bool GetLevelLimit(out int lvArg1, out int lvArg2)
        {
            ConfigActivitiesDailyVO vo =
                ConfigActivitiesDailyMgr.Ins.getVO(this.Id);

            int level = PlayerModel.Ins.PlayerData.Level;
            int trans = PlayerModel.Ins.PlayerData.Transmigration;

            // A taskLevel list with two or more entries takes priority: its first two values are
            // returned as they are, and the result is false.
            if (vo.taskLevel.Count >= 2)
            {
                lvArg1 = vo.taskLevel[0];
                lvArg2 = vo.taskLevel[1];
                return false;
            }
            
            // The quotient and remainder both use 140, so the two are a matched split.
            // For example, level 282 gives 2 and 2, and level 280 gives 2 and a remainder
            // of 0, which becomes 1.
            int param1 = vo.level / 140;
            int param2 = vo.level % 140;
            param2 = param2 == 0 ? 1 : param2;
            
            // A return of true tells the caller that the pair was derived from the single level
            // value rather than read from taskLevel.
            lvArg1 = param1;
            lvArg2 = param2;
            return true;
        }
        
    }
}
