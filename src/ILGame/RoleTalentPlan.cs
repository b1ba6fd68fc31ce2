/*
 * Talent allocation plan keeping four stat points plus the talents scheme, all taken from a
 * PBTalentAllocationScheme. RoleData builds it for config ids of 200 and above.
 */
using Google.Protobuf;
using UnityEngine;
using System;
using Google.Protobuf.Collections;
using ProtoVO;
using Object = UnityEngine.Object;

namespace ILGame
{
    public class RoleTalentPlan : BaseAttrPlan
    {
        PBTalentsScheme talentsScheme;
        private int vit = 0;
        private int str = 0;
        private int tgh = 0;
        private int dex = 0;

        public PBTalentsScheme TalentsScheme => talentsScheme; 
        public int Vit {
            get { return vit; }
        }
        public int Str {
            get { return str; }
        }
        public int Tgh {
            get { return tgh; }
        }
        public int Dex {
            get { return dex; }
        }


        public RoleTalentPlan(ConfigAttributePointVO csv)
        {
            this.config = csv;
        }

        /// <summary>
        /// arg must be a PBTalentAllocationScheme. Any update marks the plan unlocked, and the
        /// talents scheme is kept as received.
        /// </summary>
        public override void update(IMessage arg)
        {
            var data = arg as PBTalentAllocationScheme;
            unlock = true;
            customName = data.Name;
            talentsScheme = data.TalentsScheme;
            vit = data.Vit;
            str = data.Str;
            tgh = data.Tgh;
            dex = data.Dex;
        }

        /// <summary>
        /// args[0] must be an int[] ordered vit, str, tgh, dex, which is not the order the fields
        /// are declared in. Only other talent plans can match.
        /// </summary>
        public override bool EqualPoint(BaseAttrPlan plan, params object[] args)
        {
            if (plan is RoleTalentPlan)
            {
                var argsList = args[0] as int[];
                var other = plan as RoleTalentPlan;
                return other.Vit == argsList[0] && other.Str == argsList[1] &&
                       other.Tgh == argsList[2] && other.Dex == argsList[3];
            }
            return false;
        }
    }
}
