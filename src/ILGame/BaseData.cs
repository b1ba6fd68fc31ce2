using System;
using System.Collections.Generic;

namespace ILGame 
{

    /// <summary>
    /// 客户端的数据保存结构
    /// </summary>
    public class BaseData
    {
        /// <summary>
        /// Separate from roleId; TData takes its id from roleId, not from this field.
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// x坐标
        /// </summary>
        public int x { get; set; }

        /// <summary>
        /// y坐标
        /// </summary>
        public int y { get; set; }

        /// <summary>
        /// 角色的ID
        /// </summary>
        public int roleId { get; set; }

        /// <summary>
        /// 服务器ID
        /// </summary>
        public int serverId { get; set; }

        /// <summary>
        /// 服务器名称
        /// </summary>
        public String serverName { get; set; }

        /// <summary>
        /// 方向
        /// </summary>
        public int dir { get; set; }

        /// <summary>
        /// 对象类型
        /// </summary>
        public int thingType { get; set; }

        /// <summary>
        /// 光环ID
        /// </summary>
        public int auraId { get; set; }

        /// <summary>
        /// 皮肤
        /// </summary>
        public int skins { get; set; }

        /// <summary>
        /// 动作
        /// </summary>
        public int ainId { get; set; }

        /// <summary>
        /// 坐骑的ID
        /// </summary>
        public int rideModelId { get; set; }

        /// <summary>
        /// 角色的名称
        /// </summary>
        public String roleName { get; set; }

        public int sceneId { get; set; }

        /// <summary>
        /// 角色属性，如果是角色自己，就需要重点关注
        /// </summary>
        public String attris { get; set; }

        /// <summary>
        /// 角色头像
        /// </summary>
        public String roleIcon { get; set; }

        /// <summary>
        /// 英雄ID
        /// </summary>
        public int mainSvrId { get; set; }

        /// <summary>
        /// 等级
        /// </summary>
        public int level { get; set; }

        /// <summary>
        /// 称呼
        /// </summary>
        public int wearTitleId { get; set; }

        /// <summary>
        /// 排行
        /// </summary>
        public int petRank { get; set; }

        /// <summary>
        /// 行会名称
        /// </summary>
        public string clanName { get; set; }

        /// <summary>
        /// 掉落物品的类型
        /// </summary>
        public int dropType { get; set; }

        /// <summary>
        /// 掉落的ID
        /// </summary>
        public int dropRoleId { get; set; }

        public long clanId { get; set; }
        public bool leader { get; set; }
        public bool fightState { get; set; }
        public bool watchState { get; set; }
        public int transmigration { get; set; }
        /// <summary>
        /// Left null unless it is assigned; readers must check for null.
        /// </summary>
        public List<string> usedNames { get; set; }
        public int hiding { get; set; }
        public int npcType { get; set;}
        public int graphicname { get; set;}
        public int npcTitleID { get; set;}
        public int floorid { get; set; }
        /// <summary>
        /// 商店npcId
        /// </summary>
        public int shopNpcId { get; set; }
        public string enemy { get; set; }
        public int npcID { get; set; }
        public string nomalMainMsg { get; set; }
        /// <summary>
        /// A list of lists with no default value, so it stays null until it is assigned.
        /// </summary>
        public List<List<int>> npcFightJudge { get; set; }

        public int createnum { get; set; }
        public int ignoreinvincible { get; set; }
        public int dropNum { get; set; }
        public string mouth { get; set; }
        public string nose { get; set; }
        public string eye { get; set; }
        public int chiefId { get; set; }
        public int chiefJobID { get; set; }

        /// <summary>
        /// 是否死亡
        /// </summary>
        public int tribeDie { get; set; }

        /// <summary>
        /// 复活时间
        /// </summary>
        public long tribeReviveTime { get; set; }
        public int hp { get; set; }
        public int maxHp { get; set; }
        public int readyEndTime { get; set; }
        public int challengeEndTime { get; set; }
        public int familyBossState { get; set; }
        /// <summary>
        /// A public field, not a property; code that works only with properties will not see it.
        /// </summary>
        public int worldBossKillTeam;
        public string worldBossKillerText { get; set; }
    }
}
