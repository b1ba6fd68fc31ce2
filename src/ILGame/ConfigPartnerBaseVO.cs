/*
 * Reads one partner record from a binary stream, then builds an attribute lookup from the four
 * elemental fields. readFromBytes must run before parse, and parse before getAttValue or
 * getAttrList, because attr and attrIds are only created in parseExt. After that, getAttValue
 * returns an element's value by attribute id, and getAttrList lists the ids that are present.
 */
using ILGame;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ILGame
{
    public class ConfigPartnerBaseVO : ConfigVOBase
    {
        public int id;
        public int name;
        public int appearance;
        public int text;
        public int isFree;
        public bool isOpen;
        public int atkType;
        public int CombatBehavior;
        public int ToggleBattles;
        public int typeDescription;
        public int mp;
        public int earth;
        public int fire;
        public int water;
        public int wind;
        public int genie;
        public string rideIcon;
        public List<int> unlockEvent;
        public int prompt;
        public int sort;
        public int priority;
        public List<int> unlockCost;
        public int directPurchase;
        /// <summary>
        /// Keyed by ConfigDefinitionVO ids and filled by parseExt from positive elemental fields.
        /// It stays null until parse runs.
        /// </summary>
        private Dictionary<int, int> attr;
        /// <summary>
        /// Holds the ids in attr, in the order parseExt added them.
        /// </summary>
        private List<int> attrIds;
        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            name = br.ReadInt32();
            appearance = br.ReadInt32();
            text = br.ReadInt32();
            isFree = br.ReadInt32();
            // ReadBoolean consumes a single byte, unlike the 4 bytes of each integer field.
            isOpen = br.ReadBoolean();
            atkType = br.ReadInt32();
            CombatBehavior = br.ReadInt32();
            ToggleBattles = br.ReadInt32();
            typeDescription = br.ReadInt32();
            mp = br.ReadInt32();
            earth = br.ReadInt32();
            fire = br.ReadInt32();
            water = br.ReadInt32();
            wind = br.ReadInt32();
            genie = br.ReadInt32();
            var rideIconLen = br.ReadInt16();
            var rideIconTemp = br.ReadBytes(rideIconLen);
            this.rideIcon = System.Text.Encoding.UTF8.GetString(rideIconTemp);
            this.unlockEvent = new List<int>();
            for (var i = br.ReadInt16(); i > 0; i--)
            {

                var intTmpunlockEvent = br.ReadInt32();
                this.unlockEvent.Add(intTmpunlockEvent);

            }

            prompt = br.ReadInt32();
            sort = br.ReadInt32();
            priority = br.ReadInt32();
            this.unlockCost = new List<int>();
            for (var i = br.ReadInt16(); i > 0; i--)
            {

                var intTmpunlockCost = br.ReadInt32();
                this.unlockCost.Add(intTmpunlockCost);

            }

            directPurchase = br.ReadInt32();
        }
        public void parse()
        {
            parseExt();
        }
        public int getAttValue(int attrId)
        {
            // An id missing from attr returns 0 instead of throwing. This includes elements whose
            // stored value was 0 or negative.
            if (!attr.ContainsKey(attrId))
            {
                return 0;
            }
            return attr[attrId];
        }
        public List<int> getAttrList()
        {
            // Returns the internal list itself, so any change a caller makes is seen by later
            // getAttrList calls.
            return attrIds;
        }
        void parseExt()
        {
            attr = new Dictionary<int, int>();
            attrIds = new List<int>();
            // Only values above zero are added, and the order is earth, water, fire, wind rather
            // than the read order. For example, earth 0, fire 3, water 5, wind 0 gives attrIds
            // [water id, fire id], and getAttValue(fire id) returns 3. mp and genie are never
            // included.
            if (this.earth > 0)
            {
                attr[ConfigDefinitionVO.earth] = this.earth;
                attrIds.Add(ConfigDefinitionVO.earth);
            }
            if (this.water > 0)
            {
                attr[ConfigDefinitionVO.water] = this.water;
                attrIds.Add(ConfigDefinitionVO.water);
            }
            if (this.fire > 0)
            {
                attr[ConfigDefinitionVO.fire] = this.fire;
                attrIds.Add(ConfigDefinitionVO.fire);
            }
            if (this.wind > 0)
            {
                attr[ConfigDefinitionVO.wind] = this.wind;
                attrIds.Add(ConfigDefinitionVO.wind);
            }
        }
    }
}
