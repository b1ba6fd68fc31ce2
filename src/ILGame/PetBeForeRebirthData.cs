/*
 * Rebuilds a pet's state before rebirth from a JSON object: id, config id, level, blood and two
 * integer maps keyed by attribute. The maps are created once and exposed directly. Callers holding
 * Attributes or BaseAttrs therefore see them emptied and refilled on the next setPetData call.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace ILGame
{
    public class PetBeForeRebirthData
    {
        private int id;
        private int enemybaseid;
        private int level;
        private int blood;

        private Dictionary<int, int> attributes = new Dictionary<int, int>();
        //属性列表
        private Dictionary<int, int> baseattrs = new Dictionary<int, int>();
        //属性列表

        public int Id {
            get {
                return this.id;
            }
        }

        public int EnemyBaseId {
            get {
                return this.enemybaseid;
            }

        }

        public int Level {
            get {
                return this.level;
            }
        }

        public int Blood {
            get {
                return this.blood;
            }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy; changes made through it persist until the next
        /// load clears it.
        /// </summary>
        public Dictionary<int, int> Attributes {
            get {
                return attributes;
            }
        }

        public Dictionary<int, int> BaseAttrs {
            get {
                return baseattrs;
            }
        }

        public void setPetData(JsonData data)
        {
            // Null data leaves all fields and both maps as they were.
            if (data != null)
            {
                id = (int)data["Id"];
                enemybaseid = (int)data["ConfigId"];
                level = (int)data["Level"];
                blood = (int)data["Blood"];

                //attributes
                attributes.Clear();
                // The map is cleared first so keys missing from the new data do not survive; a
                // repeated AttrKey keeps the last value, e.g. entries {1,10} then {1,20} leave key
                // 1 at 20.
                JsonData attrInfo = data["Attributes"];
                for (int i = 0; i < attrInfo.Count; i++)
                {
                    JsonData data1 = attrInfo[i];
                    attributes[(int)data1["AttrKey"]] = (int)data1["AttrValue"];
                }

                //BaseAttrs
                baseattrs.Clear();
                JsonData baseInfo = data["BaseAttrs"];
                for (int i = 0; i < baseInfo.Count; i++)
                {
                    JsonData data1 = baseInfo[i];
                    baseattrs[(int)data1["AttrKey"]] = (int)data1["AttrValue"];
                }

            }
        }
    }
}
