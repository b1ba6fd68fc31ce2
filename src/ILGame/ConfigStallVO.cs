/*
 * Holds one ConfigStallVO row read from a binary stream. readFromBytes reads, in order: id, the
 * capacityexpandstall and capacityexpandtime tables, three Int32 values, the flat servicecharge
 * list and three final Int32 values. The record carries no length prefix of its own, so its size
 * depends on the counts inside it. parse only forwards to parseExt, whose body is empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace ILGame
{
    public class ConfigStallVO : ConfigVOBase
    {
        public int id;
        public List<List<int>> capacityexpandstall;
        public List<List<int>> capacityexpandtime;
        public int capacityexpandtotaltime;
        public int capacitystall;
        public int defaultname;
        public List<int> servicecharge;
        public int tax;
        public int transation_reches_max;
        public int transation_reches_min;

        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            // Both tables use the same layout: an Int16 row count, then for each row an Int16
            // count and its Int32 values. Two rows of one value each take 2 + 2×(2 + 4) = 14
            // bytes.
            this.capacityexpandstall = new List<List<int>>();
            var capacityexpandstall_Length = br.ReadInt16();
            for (var capacityexpandstall_i = 0; capacityexpandstall_i < capacityexpandstall_Length; capacityexpandstall_i ++)
            {
                List<int> capacityexpandstall_item = new List<int>();
                this.capacityexpandstall.Add(capacityexpandstall_item);
                var capacityexpandstall_item_Length = br.ReadInt16();
                for (var capacityexpandstall_item_i = 0; capacityexpandstall_item_i < capacityexpandstall_item_Length; capacityexpandstall_item_i ++)
                {
                    int item_item;
                    item_item = br.ReadInt32();
                    capacityexpandstall_item.Add(item_item);
                }
            }
            // capacityexpandtime is read independently of capacityexpandstall; the two tables' row
            // counts are not compared here.
            this.capacityexpandtime = new List<List<int>>();
            var capacityexpandtime_Length = br.ReadInt16();
            for (var capacityexpandtime_i = 0; capacityexpandtime_i < capacityexpandtime_Length; capacityexpandtime_i ++)
            {
                List<int> capacityexpandtime_item = new List<int>();
                this.capacityexpandtime.Add(capacityexpandtime_item);
                var capacityexpandtime_item_Length = br.ReadInt16();
                for (var capacityexpandtime_item_i = 0; capacityexpandtime_item_i < capacityexpandtime_item_Length; capacityexpandtime_item_i ++)
                {
                    int item_item;
                    item_item = br.ReadInt32();
                    capacityexpandtime_item.Add(item_item);
                }
            }
            capacityexpandtotaltime = br.ReadInt32();
            capacitystall = br.ReadInt32();
            defaultname = br.ReadInt32();
            servicecharge = new List<int>();
            // servicecharge is a flat list: an Int16 count, then that many Int32 values. A
            // negative count skips the loop and leaves the list empty.
            var servicecharge_Length = br.ReadInt16();
            for (var servicecharge_i = 0; servicecharge_i < servicecharge_Length; servicecharge_i ++)
            {
                int item_item;
                item_item = br.ReadInt32();
                servicecharge.Add(item_item);
            }
            // Three trailing Int32 values end the record, so the reader finishes 12 bytes past
            // servicecharge.
            tax = br.ReadInt32();
            transation_reches_max = br.ReadInt32();
            transation_reches_min = br.ReadInt32();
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
