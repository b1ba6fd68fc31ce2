/*
 * Abstract base for an attribute allocation plan that pairs a ConfigAttributePointVO row with
 * state sent by the server. Subclasses set unlock, customName and their own points in update, and
 * compare point sets in EqualPoint. The base reports the display name and the unlock state, and
 * says whether the switch cost can be paid, using the player and bag models.
 */
using Google.Protobuf;
using UnityEngine;
using System;
using Google.Protobuf.Collections;
using ProtoVO;
using Object = UnityEngine.Object;
using BrinoVex;

namespace ILGame
{
    /// <summary>
    /// 分配方案基类
    /// </summary>
    public abstract class BaseAttrPlan
    {
        /// <summary>
        /// Result of CheckUnlockCondition. The base method returns Unlock, LowLevel, NeedItem or
        /// CouldUnlock, and subclasses may turn CouldUnlock into another value.
        /// </summary>
        public enum PlanLockState
        {
            Unlock,         //已解锁
            CouldUnlock,    //可解锁
            LowLevel,       //等级不够
            NeedItem,       //物品不够
            NeedAssign,     //转换项不足
        }


        protected string customName = string.Empty;
        protected ConfigAttributePointVO config;
        protected bool unlock = false;

        abstract public void update(IMessage arg);
        abstract public bool EqualPoint(BaseAttrPlan plan, params object[] args);

        public ConfigAttributePointVO Config
        {
            get { return config; }
        }

        public int Id
        {
            get { return config.ID; }
        }

        public string Name
        {
            get 
            {
                // A name sent by the server takes priority; when it is empty, the localized config
                // name is used.
                if (!string.IsNullOrEmpty(customName))
                {
                    return customName;
                }
                else
                {
                    return FGUIUtils.GetStringByLangID(config.name, true);
                }
            }
        }

        public bool UnLock
        {
            get { return unlock; }
        }

        public bool HasChangeCost
        {
            get { return config.change.Count > 1; }
        }

        /// <summary>
        /// Checks run in this order and the first failure wins, so a plan short of both level and
        /// items reports LowLevel. A needLevel of 0, or a needMoney list with one entry or none,
        /// skips that check.
        /// </summary>
        public virtual PlanLockState CheckUnlockCondition()
        {
            if (unlock)         return PlanLockState.Unlock;
            if (config.needLevel > 0 && !BrinoVex.HotSingleton<PlayerModel>.Ins.LevelEnough(0, config.needLevel))  return PlanLockState.LowLevel;
            if (config.needMoney.Count > 1 && !BrinoVex.HotSingleton<BagModel>.Ins.CheckCostEnough(config.needMoney)) return PlanLockState.NeedItem;
            else return PlanLockState.CouldUnlock;
        }

        /// <summary>
        /// When config.change has one entry or none, switching counts as free and the bag is not
        /// asked.
        /// </summary>
        public virtual bool CheckChangeEnough()
        {
            if (!HasChangeCost) { return true; }
            else
            {
                return BrinoVex.HotSingleton<BagModel>.Ins.CheckCostEnough(config.change);
            }
        }
    }
}
