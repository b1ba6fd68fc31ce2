/*
 * Decodes one seashell shop entry: sixteen Int32 fields read in declaration order, each four
 * little-endian bytes, so a record is exactly 64 bytes. No lists or strings are involved, and
 * parse only forwards to the empty parseExt.
 */
using System.IO;

namespace ILGame
{
    public class ConfigSeashellShopVO : ConfigVOBase
    {
        public int id;
        public int index;
        public int GradeRequire;
        public int cost;
        public int discount;
        public int discountSign;
        public int isBind;
        public int isShow;
        public int itemId;
        public int limitLevel;
        public int limitTime;
        public int limitTotal;
        public int location;
        public int originalCost;
        public int specialIndex;
        public int type;
        /// <summary>
        /// The read order matches the field order exactly. The layout is identical to the shopping
        /// mall record, but the two classes share no code, so editing one leaves the other
        /// unchanged.
        /// </summary>
        public void readFromBytes(BinaryReader br)
        {
            this.id = br.ReadInt32();
            this.index = br.ReadInt32();
            this.GradeRequire = br.ReadInt32();
            this.cost = br.ReadInt32();
            this.discount = br.ReadInt32();
            this.discountSign = br.ReadInt32();
            this.isBind = br.ReadInt32();
            this.isShow = br.ReadInt32();
            this.itemId = br.ReadInt32();
            this.limitLevel = br.ReadInt32();
            this.limitTime = br.ReadInt32();
            this.limitTotal = br.ReadInt32();
            this.location = br.ReadInt32();
            this.originalCost = br.ReadInt32();
            this.specialIndex = br.ReadInt32();
            this.type = br.ReadInt32();
        }
        
        public void parse()
        {
            parseExt();
        }
        //扩展区域:开始
        private void parseExt()
        {
        }
        //扩展区域:结束
    }
}
