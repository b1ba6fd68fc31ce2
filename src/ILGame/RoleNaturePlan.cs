/*
 * Element allocation plan holding four point values taken from a PBElementScheme. RoleData builds
 * it for config ids below 200.
 */
using Google.Protobuf;
using UnityEngine;
using System;
using Google.Protobuf.Collections;
using ProtoVO;
using Object = UnityEngine.Object;

namespace ILGame
{
    public class RoleNaturePlan : BaseAttrPlan
    {
        private int earth = 0;
        private int water = 0;
        private int fire = 0;
        private int wind = 0;

        public int Earth { get { return earth; } }
        public int Water { get { return water; } }
        public int Fire { get { return fire; } }
        public int Wind { get { return wind; } }

        public RoleNaturePlan(ConfigAttributePointVO csv)
        {
            this.config = csv;
        }

        /// <summary>
        /// arg must be a PBElementScheme. Receiving any scheme marks the plan unlocked and replaces
        /// its points and custom name.
        /// </summary>
        public override void update(IMessage arg)
        {
            var data = arg as PBElementScheme;
            unlock = true;
            earth = data.Earth;
            water = data.Water;
            fire = data.Fire;
            wind = data.Wind;
            customName = data.Name;
        }

        /// <summary>
        /// args[0] must be an int[] ordered earth, water, fire, wind. For example, {1,2,3,4}
        /// matches a plan with Earth 1, Water 2, Fire 3 and Wind 4. Plans of any other type never
        /// match.
        /// </summary>
        public override bool EqualPoint(BaseAttrPlan plan, params object[] args)
        {
            if (plan is RoleNaturePlan)
            {
                var argsList = args[0] as int[];
                var other = plan as RoleNaturePlan;
                return other.Earth == argsList[0] && other.Water == argsList[1] &&
                       other.Fire == argsList[2] && other.Wind == argsList[3];
            }
            return false;
        }

        /// <summary>
        /// An element plan that passes the level and item checks reports NeedAssign instead of
        /// CouldUnlock, so it never shows as directly unlockable.
        /// </summary>
        public override PlanLockState CheckUnlockCondition()
        {
            var state = base.CheckUnlockCondition();
            if (state == PlanLockState.CouldUnlock) return PlanLockState.NeedAssign;
            return state;
        }
    }
}
