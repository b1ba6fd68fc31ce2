/*
 * Holds one partner's client data, combining its base config with the server's live record.
 * PartnerModel first fills each partner from config through UpdatePartnerData(int,
 * ConfigPartnerBaseVO), which sets the config references, elements, name and locked defaults; the
 * PBPartner overload then overwrites level, experience, status, command and combat stats. Level
 * properties read ConfigPartnerLevelMgr by the pair of reborn level and level. The red-dot checks
 * combine the partner's own state with the player's transmigration and level, task progress and
 * bag contents.
 */
using System.Collections.Generic;
using ProtoVO;
using BrinoVex;
namespace ILGame
{
    /// <summary>
    /// 伙伴数据
    /// </summary>
    public class Partner
    {
        /// <summary>
        /// The server overload sets both id and configBaseId to the config id; the config overload
        /// sets them separately from its two arguments.
        /// </summary>
        private int id;
        private int configBaseId;
        private int lv;
        private int rebornLv;
        private int currentExp;
        private int position;//坐标                        
        /// <summary>
        /// Element values are the config figures divided by 10 with integer division, e.g. 75
        /// becomes 7.
        /// </summary>
        private int earth;
        private int water;
        private int fire;
        private int wind;
        /// <summary>
        /// Values keyed by ConfigDefinitionVO keys: the four elements come from config, while hp,
        /// max hp, attack, def and quick come from the server.
        /// </summary>
        private Dictionary<int, int> attr;
        private string name;
        /// <summary>
        /// Set only by the config overload of UpdatePartnerData; every config-based property below
        /// depends on it.
        /// </summary>
        private ConfigPartnerBaseVO config;
        private ConfigPartnerModelVO configModel;
        /// <summary>
        /// Raw PartnerState value; isUnLock and isGoBattle are derived from it in the same update.
        /// </summary>
        private int state;
        private bool isUnLock;//是否拥有
        private bool isGoBattle;//是否正在参与战斗
        private int combatOperate;//0:主动  1:助战  2:防御
        private int valid_time;//到期时间
        public int Id
        {
            get { return id; }
        }

        public int ConfigBaseId
        {
            get { return configBaseId; }
        }

        public int Lv
        {
            get
            {
                return lv;
            }
        }

        public int RebornLv
        {
            get
            {
                return rebornLv;
            }
        }

        public int CurrentExp
        {
            get
            {
                return currentExp;
            }
        }

        public PartnerUnlockOperate UnlockType
        {
            get
            {
                // The config's isFree value read directly as the enum; it also decides how the
                // unlock checks read unlockEvent.
                return (PartnerUnlockOperate)config.isFree;
            }
        }

        public bool IsMaxLv
        {
            get
            {
                return HotSingleton<ConfigPartnerLevelMgr>.Ins.CheckMaxLevel(rebornLv, lv);
            }
        }

        public int NextLevelExp
        {
            get
            {
                // When CheckThisReincarnationMaxLv holds for the current pair, the experience of
                // level lv - 1 is returned instead of level lv, e.g. reborn 1 at level 40 passing
                // that check reads row (1, 39).
                if (HotSingleton<ConfigPartnerLevelMgr>.Ins.CheckThisReincarnationMaxLv(rebornLv, lv))
                {
                    return HotSingleton<ConfigPartnerLevelMgr>.Ins.GetCfgByLevel(rebornLv, lv - 1).experience;
                }
                else
                {
                    return HotSingleton<ConfigPartnerLevelMgr>.Ins.GetCfgByLevel(rebornLv, lv).experience;
                }
            }
        }

        public bool CouldReincarnation
        {
            get
            {
                return HotSingleton<ConfigPartnerLevelMgr>.Ins.CouldReincarnation(rebornLv, lv);
            }
        }

        public ConfigPartnerLevelVO NextLevelConfig
        {
            get
            {
                // Three cases: at max level, the current row; when reincarnation is possible,
                // level 1 of the next reborn level, e.g. (0, 50) gives (1, 1); otherwise the next
                // level, e.g. (0, 12) gives (0, 13).
                if (IsMaxLv)
                {
                    return HotSingleton<ConfigPartnerLevelMgr>.Ins.GetCfgByLevel(rebornLv, lv);
                }
                else
                {
                    if (CouldReincarnation)
                    {
                        return HotSingleton<ConfigPartnerLevelMgr>.Ins.GetCfgByLevel(rebornLv+1, 1);
                    }
                    else
                    {
                        return HotSingleton<ConfigPartnerLevelMgr>.Ins.GetCfgByLevel(rebornLv, lv+ 1);
                    }

                }
            }
        }

        public ConfigPartnerLevelVO CurrentLevelConfig
        {
            get
            {
                return HotSingleton<ConfigPartnerLevelMgr>.Ins.GetCfgByLevel(rebornLv, lv);
            }
        }

        public int Position
        {
            get { return position; }
        }

        public int Earth
        {
            get { return earth; }
        }

        public int Water
        {
            get { return water; }
        }

        public int Fire
        {
            get { return fire; }
        }

        public int Wind
        {
            get { return wind; }
        }

        public string Name
        {
            get
            {
                return name;
            }
        }
        public ConfigPartnerBaseVO Config
        {
            get
            {
                return config;
            }
        }
        public ConfigPartnerModelVO ConfigModel
        {
            get
            {
                return configModel;
            }
        }
        public int State
        {
            get
            {
                return state;
            }
        }

        public bool IsUnLock
        {
            get
            {
                return isUnLock;
            }
        }

        public bool IsGoBattle
        {
            get
            {
                return isGoBattle;
            }
        }
        public int CombatOperate
        {
            get
            {
                return combatOperate;
            }
        }
        public int ValidTime
        {
            get { return valid_time; }
        }

        public bool isCanUnLock
        {
            get
            {
                // unlockEvent[0] is the required transmigration and [1] the required level; the
                // level counts only when the transmigration equals the required one exactly.
                if (HotSingleton<PlayerModel>.Ins.PlayerData.Transmigration < config.unlockEvent[0])
                {
                    return false;
                }
                if (HotSingleton<PlayerModel>.Ins.PlayerData.Transmigration == config.unlockEvent[0] && HotSingleton<PlayerModel>.Ins.PlayerData.Level < config.unlockEvent[1])
                {
                    return false;
                }
                return true;
            }
        }

        public bool CheckTaskUnlock()
        {
            // Only task-unlocked partners read unlockEvent as task step ids, and any one finished
            // step is enough; every other unlock type passes this check.
            if (config.isFree == (int)PartnerUnlockOperate.UnlockByTask)
            {
                for (int i = 0; i < config.unlockEvent.Count; i++)
                {
                    if (HotSingleton<TaskModel>.Ins.IsEndTaskStep(config.unlockEvent[i]))
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool UnlockRed()
        {
            // A stored role value of 0 under the partner id means the unlock hint has not been
            // dismissed; SetUnlockRedSign writes 1 there.
            if (isUnLock) return false;
            return PlayerPrefsTool.GetRoleInt(id.ToString(), 0, "") == 0 && isCouldUnlockAndEnough();
        }

        public void SetUnlockRedSign()
        {
            // The aggregate partner red dot is recomputed right away so the dismissal shows at
            // once.
            PlayerPrefsTool.SetRoleInt(id.ToString(), 1);
            HotSingleton<PartnerModel>.Ins.UpdatePArtnerAllRed();
        }
        public bool ExpItemRed()
        {
            // The exp item hint applies only to partners in battle that can still gain a level
            // within their current reborn level.
            if (state != (int)PartnerState.GoBattle) return false;
            if (CouldReincarnation) return false;
            if (IsMaxLv) return false;
            return HotSingleton<BagModel>.Ins.HasPartnerExpItem;
        }

        public bool RebronItemRed()
        {
            // The reborn hint needs both enough reborn items in the bag and a partner that is
            // ready to reincarnate.
            return HotSingleton<BagModel>.Ins.HasAndEnoughPartnerRebornItem && CouldReincarnation;
        }

        public bool isCouldUnlockAndEnough()
        {
            // For the money-based types the transmigration and level gate is checked here first;
            // the isCanUnLock calls below apply that same gate to every type.
            if (config.isFree == (int)PartnerUnlockOperate.UnlockByMoney || config.isFree == (int)PartnerUnlockOperate.UnlockByMoneyTask)
            {
                if (HotSingleton<PlayerModel>.Ins.PlayerData.Transmigration < config.unlockEvent[0])
                {
                    return false;
                }

                if (HotSingleton<PlayerModel>.Ins.PlayerData.Transmigration == config.unlockEvent[0])
                {
                    if (HotSingleton<PlayerModel>.Ins.PlayerData.Level < config.unlockEvent[1])
                    {
                        return false;
                    }
                }

            }

            // Only locked partners can qualify. unlockCost holds an item config id and a count,
            // e.g. a cost of 3 with 2 in the bag gives false.
            if (state == (int)PartnerState.NoUnlock)
            {
                if (config.unlockCost.Count > 0)
                {
                    int configId = config.unlockCost[0];
                    int count = config.unlockCost[1];
                    long hasCount = HotSingleton<BagModel>.Ins.GetBagItemCount(configId);
                    return isCanUnLock&&hasCount >= count;
                }
                else
                {
                    return isCanUnLock;
                }
            }
            else
            {
                return false;
            }
        }

        public Partner()
        {
            // attr is created at construction, so getAttrValue works before either update has run.
            attr = new Dictionary<int, int>();
        }

        public void UpdatePartnerData(PBPartner partner)
        {
            // This overload does not set config, name or elements, so it relies on the config
            // overload having run first, as PartnerModel's preload does.
            id = partner.ConfigId;
            configBaseId = partner.ConfigId;
            lv = partner.Level;
            currentExp = partner.Exp;
            rebornLv = partner.ReLv;
            // Any status other than NoUnlock counts as owned; only GoBattle counts as in battle.
            isUnLock = (partner.Status != (int)PartnerState.NoUnlock);
            isGoBattle = partner.Status == (int)PartnerState.GoBattle;
            state = partner.Status;
            combatOperate = partner.Command;
            valid_time = partner.ValidTime;
            position = partner.Place;
            // Combat stats are overwritten on each server record, while the element entries set
            // from config stay in attr.
            attr[ConfigDefinitionVO.hp] = partner.Hp;
            attr[ConfigDefinitionVO.maxHp] = partner.MaxHp;
            attr[ConfigDefinitionVO.attack] = partner.Attack;
            attr[ConfigDefinitionVO.def] = partner.Def;
            attr[ConfigDefinitionVO.quick] = partner.Quick;
        }

        public void UpdatePartnerData(int _id, ConfigPartnerBaseVO _config)
        {
            id = _id;
            configBaseId = _config.id;
            // The config is fetched again from ConfigPartnerBaseMgr by _config.id, while
            // combatOperate is still read from _config itself.
            config = HotSingleton<ConfigPartnerBaseMgr>.Ins.getVO(configBaseId);
            earth = config.earth / 10;
            water = config.water / 10;
            fire = config.fire / 10;
            wind = config.wind / 10;
            // Resets the partner to locked, level 1, zero experience and reborn level 0 until a
            // server record overwrites these values.
            isUnLock = false;
            state = (int)PartnerState.NoUnlock;
            combatOperate = _config.CombatBehavior;
            name = FGUIUtils.GetStringByLangID(this.config.name, true);
            configModel = HotSingleton<ConfigPartnerModelMgr>.Ins.getVO(config.appearance);
            attr[ConfigDefinitionVO.earth] = earth;
            attr[ConfigDefinitionVO.water] = water;
            attr[ConfigDefinitionVO.fire] = fire;
            attr[ConfigDefinitionVO.wind] = wind;
            lv = 1;
            currentExp = 0;
            rebornLv = 0;
        }

        public int getAttrValue(int key)
        {
            // A missing key gives 0 instead of throwing.
            if (!attr.ContainsKey(key)) return 0;
            return attr[key];
        }
    }
}
