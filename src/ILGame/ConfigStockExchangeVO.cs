/*
 * Holds one ConfigStockExchangeVO row read from a binary stream. readFromBytes reads, in fixed
 * order: id, the flat largeTABID and largeTABName lists, the icon string, contentOnShelves and
 * pricingType, the nested referencePricing and premiumReferencePricing tables, and finally the
 * flat audit list. Flat lists, nested tables and strings each have their own Int16-prefixed
 * format, so a record's byte size varies with its contents. parse only forwards to parseExt, which
 * has an empty body.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text;
using System.IO;

namespace ILGame
{
    public class ConfigStockExchangeVO : ConfigVOBase
    {
        public int id;
        public List<int> largeTABID;
        public List<int> largeTABName;
        public string icon;
        public int contentOnShelves;
        public int pricingType;
        public List<List<int>> referencePricing;
        public List<List<int>> premiumReferencePricing;
        public List<int> audit;

        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            largeTABID = new List<int>();
            // Flat list: an Int16 count, then that many Int32 values; three values take 2 + 12 =
            // 14 bytes.
            var largeTABID_Length = br.ReadInt16();
            for (var largeTABID_i = 0; largeTABID_i < largeTABID_Length; largeTABID_i ++)
            {
                int item_item;
                item_item = br.ReadInt32();
                largeTABID.Add(item_item);
            }
            // largeTABName has its own count, and its length is not compared with largeTABID.
            largeTABName = new List<int>();
            var largeTABName_Length = br.ReadInt16();
            for (var largeTABName_i = 0; largeTABName_i < largeTABName_Length; largeTABName_i ++)
            {
                int item_item;
                item_item = br.ReadInt32();
                largeTABName.Add(item_item);
            }
            // icon is an Int16 byte count followed by UTF-8 bytes. A count of 0 gives an empty
            // string, and the count measures bytes, not characters.
            var icon_Length = br.ReadInt16();
            var icon_Bytes = br.ReadBytes(icon_Length);
            icon = UTF8Encoding.UTF8.GetString(icon_Bytes);
            contentOnShelves = br.ReadInt32();
            pricingType = br.ReadInt32();
            this.referencePricing = new List<List<int>>();
            // Nested table: an Int16 row count, then for each row an Int16 count and its Int32
            // values. [[1,2],[3,4]] is stored as 2, 2, 1, 2, 2, 3, 4, taking 22 bytes.
            var referencePricing_Length = br.ReadInt16();
            for (var referencePricing_i = 0; referencePricing_i < referencePricing_Length; referencePricing_i ++)
            {
                List<int> referencePricing_item = new List<int>();
                this.referencePricing.Add(referencePricing_item);
                var referencePricing_item_Length = br.ReadInt16();
                for (var referencePricing_item_i = 0; referencePricing_item_i < referencePricing_item_Length; referencePricing_item_i ++)
                {
                    int item_item;
                    item_item = br.ReadInt32();
                    referencePricing_item.Add(item_item);
                }
            }
            this.premiumReferencePricing = new List<List<int>>();
            var premiumReferencePricing_Length = br.ReadInt16();
            for (var premiumReferencePricing_i = 0; premiumReferencePricing_i < premiumReferencePricing_Length; premiumReferencePricing_i ++)
            {
                List<int> premiumReferencePricing_item = new List<int>();
                this.premiumReferencePricing.Add(premiumReferencePricing_item);
                var premiumReferencePricing_item_Length = br.ReadInt16();
                for (var premiumReferencePricing_item_i = 0; premiumReferencePricing_item_i < premiumReferencePricing_item_Length; premiumReferencePricing_item_i ++)
                {
                    int item_item;
                    item_item = br.ReadInt32();
                    premiumReferencePricing_item.Add(item_item);
                }
            }
            audit = new List<int>();
            // audit is the last field read, so the reader is left just past its values.
            var audit_Length = br.ReadInt16();
            for (var audit_i = 0; audit_i < audit_Length; audit_i ++)
            {
                int item_item;
                item_item = br.ReadInt32();
                audit.Add(item_item);
            }
        }

        public void parse()
        {
            this.parseExt();
        }
        private void parseExt()
        {
        }
    }
}
