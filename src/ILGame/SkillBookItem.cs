/*
 * Holds a skill book's skill id, level, experience and quality as read-only values. They are set
 * either from a PBSkillBook message or from four ints given in that same order.
 */
namespace ILGame
{
    public class SkillBookItem
    {
        int skillId;
        int level;
        int exp;
        int quality;

        public int SkillId { get { return skillId; } }
        public int Level { get { return level; } }
        public int Exp { get { return exp; } }
        public int Quality { get { return quality; } }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="data"></param>
        public void setSkillBookItem(ProtoVO.PBSkillBook data)
        {
            skillId = data.SkillId;
            level = data.Level;
            exp = data.Exp;
            quality = data.Quality;
        }
        /// <summary>
        /// Lets a caller fill the item without a message; each argument maps one to one onto its
        /// field.
        /// </summary>
        public void setSkillBookItem(int Skillid, int Level, int Exp, int Quality)
        {
            this.skillId = Skillid;
            this.level = Level;
            this.exp = Exp;
            this.quality = Quality;
        }
    }
}
