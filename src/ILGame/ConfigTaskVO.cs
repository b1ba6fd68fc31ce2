/*
 * Holds one ConfigTaskVO row decoded from a binary stream by readFromBytes. The stream interleaves
 * Int32 values, flat lists (an Int16 count, then Int32 values), nested tables (an Int16 row count,
 * then for each row an Int16 count and Int32 values) and strings (an Int16 byte count, then UTF-8
 * bytes). The method reads them in exactly declaration order. Because many neighbouring fields
 * share a type, an ordering mistake usually shifts values without throwing. parse only forwards to
 * parseExt, whose body is empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text;
using System.IO;

namespace ILGame
{
    public class ConfigTaskVO : ConfigVOBase
    {
        public int ID;
        public int taskpanelid;
        public int eventCount;
        public int EventNo;
        public List<int> EndSetFlg;
        public int taskNpcID;
        public List<int> wayfinding;
        public List<List<int>> taskfinding;
        public List<List<int>> taskfirstfinding;
        public int task_npc_id;
        public List<int> question;
        public List<int> questionText;
        public int firstBattle;
        public int stirUpFight;
        public List<int> specialEncounters;
        public string EVENT;
        public string finish;
        public int frequency;
        public string TYPE;
        public int isUse;
        public List<List<int>> GetItem;
        public int GetPet;
        public int addMountExp;
        public int addPetExp;
        public List<int> addExp;
        public List<List<int>> DelItem;
        public List<List<int>> DelPet;
        public int DelStone;
        public int taskDialogue;
        public int Charm;
        public int CleanFlg;
        public int EndStopMsg;
        public int eventChat;
        public List<int> GetRandItem;
        public int ItemFullMsg;
        public int NoStopMsg;
        public string NpcWarp;
        public int PetFullMsg;
        public int StoneLessMsg;
        public int StopMsg;
        public string task_npc_filepath;
        public int ThanksMsg;

        public void readFromBytes(BinaryReader br)
        {
            // The first four Int32 values take a fixed 16 bytes; every offset after EndSetFlg
            // depends on its count.
            ID = br.ReadInt32();
            taskpanelid = br.ReadInt32();
            eventCount = br.ReadInt32();
            EventNo = br.ReadInt32();
            EndSetFlg = new List<int>();
            // EndSetFlg is flat: a count of 2 with values 4 and 9 takes 2 + 8 = 10 bytes. A
            // negative count acts like 0, since the loop never runs.
            var EndSetFlg_Length = br.ReadInt16();
            for (var EndSetFlg_i = 0; EndSetFlg_i < EndSetFlg_Length; EndSetFlg_i ++)
            {
                int item_item;
                item_item = br.ReadInt32();
                EndSetFlg.Add(item_item);
            }
            taskNpcID = br.ReadInt32();
            wayfinding = new List<int>();
            // wayfinding is a flat list, unlike the nested taskfinding and taskfirstfinding tables
            // that follow it.
            var wayfinding_Length = br.ReadInt16();
            for (var wayfinding_i = 0; wayfinding_i < wayfinding_Length; wayfinding_i ++)
            {
                int item_item;
                item_item = br.ReadInt32();
                wayfinding.Add(item_item);
            }
            this.taskfinding = new List<List<int>>();
            // taskfinding rows may differ in length: [[1,2,3],[4]] is stored as 2, 3, 1, 2, 3, 1,
            // 4, taking 2 + 14 + 6 = 22 bytes.
            var taskfinding_Length = br.ReadInt16();
            for (var taskfinding_i = 0; taskfinding_i < taskfinding_Length; taskfinding_i ++)
            {
                List<int> taskfinding_item = new List<int>();
                // A row joins the table before its values are read, so if the stream ends inside
                // it, the partial row stays in taskfinding.
                this.taskfinding.Add(taskfinding_item);
                var taskfinding_item_Length = br.ReadInt16();
                for (var taskfinding_item_i = 0; taskfinding_item_i < taskfinding_item_Length; taskfinding_item_i ++)
                {
                    int item_item;
                    item_item = br.ReadInt32();
                    taskfinding_item.Add(item_item);
                }
            }
            this.taskfirstfinding = new List<List<int>>();
            // taskfirstfinding uses the same nested layout as taskfinding and is read right after
            // it.
            var taskfirstfinding_Length = br.ReadInt16();
            for (var taskfirstfinding_i = 0; taskfirstfinding_i < taskfirstfinding_Length; taskfirstfinding_i ++)
            {
                List<int> taskfirstfinding_item = new List<int>();
                this.taskfirstfinding.Add(taskfirstfinding_item);
                var taskfirstfinding_item_Length = br.ReadInt16();
                for (var taskfirstfinding_item_i = 0; taskfirstfinding_item_i < taskfirstfinding_item_Length; taskfirstfinding_item_i ++)
                {
                    int item_item;
                    item_item = br.ReadInt32();
                    taskfirstfinding_item.Add(item_item);
                }
            }
            // task_npc_id is read separately from taskNpcID; they are distinct fields at different
            // positions in the stream.
            task_npc_id = br.ReadInt32();
            question = new List<int>();
            var question_Length = br.ReadInt16();
            for (var question_i = 0; question_i < question_Length; question_i ++)
            {
                int item_item;
                item_item = br.ReadInt32();
                question.Add(item_item);
            }
            questionText = new List<int>();
            // questionText has its own count, and its length is not tied to question.
            var questionText_Length = br.ReadInt16();
            for (var questionText_i = 0; questionText_i < questionText_Length; questionText_i ++)
            {
                int item_item;
                item_item = br.ReadInt32();
                questionText.Add(item_item);
            }
            firstBattle = br.ReadInt32();
            stirUpFight = br.ReadInt32();
            specialEncounters = new List<int>();
            var specialEncounters_Length = br.ReadInt16();
            for (var specialEncounters_i = 0; specialEncounters_i < specialEncounters_Length; specialEncounters_i ++)
            {
                int item_item;
                item_item = br.ReadInt32();
                specialEncounters.Add(item_item);
            }
            // EVENT, finish and TYPE are strings: an Int16 byte count, then that many UTF-8 bytes.
            // "ab" takes 4 bytes in all, and a two-byte character counts as 2. A negative count
            // makes ReadBytes throw.
            var EVENT_Length = br.ReadInt16();
            var EVENT_Bytes = br.ReadBytes(EVENT_Length);
            EVENT = UTF8Encoding.UTF8.GetString(EVENT_Bytes);
            var finish_Length = br.ReadInt16();
            var finish_Bytes = br.ReadBytes(finish_Length);
            finish = UTF8Encoding.UTF8.GetString(finish_Bytes);
            // frequency sits between the finish and TYPE strings, so its position is known only
            // after reading finish's length.
            frequency = br.ReadInt32();
            var TYPE_Length = br.ReadInt16();
            var TYPE_Bytes = br.ReadBytes(TYPE_Length);
            TYPE = UTF8Encoding.UTF8.GetString(TYPE_Bytes);
            isUse = br.ReadInt32();
            this.GetItem = new List<List<int>>();
            // GetItem is a nested table; an empty one is still stored as a 2-byte zero count and
            // read as an empty, non-null list.
            var GetItem_Length = br.ReadInt16();
            for (var GetItem_i = 0; GetItem_i < GetItem_Length; GetItem_i ++)
            {
                List<int> GetItem_item = new List<int>();
                this.GetItem.Add(GetItem_item);
                var GetItem_item_Length = br.ReadInt16();
                for (var GetItem_item_i = 0; GetItem_item_i < GetItem_item_Length; GetItem_item_i ++)
                {
                    int item_item;
                    item_item = br.ReadInt32();
                    GetItem_item.Add(item_item);
                }
            }
            GetPet = br.ReadInt32();
            addMountExp = br.ReadInt32();
            addPetExp = br.ReadInt32();
            addExp = new List<int>();
            // addExp is a flat list, even though addMountExp and addPetExp before it are single
            // Int32 values.
            var addExp_Length = br.ReadInt16();
            for (var addExp_i = 0; addExp_i < addExp_Length; addExp_i ++)
            {
                int item_item;
                item_item = br.ReadInt32();
                addExp.Add(item_item);
            }
            this.DelItem = new List<List<int>>();
            // DelItem and DelPet share the nested layout, and each is read completely before the
            // next begins.
            var DelItem_Length = br.ReadInt16();
            for (var DelItem_i = 0; DelItem_i < DelItem_Length; DelItem_i ++)
            {
                List<int> DelItem_item = new List<int>();
                this.DelItem.Add(DelItem_item);
                var DelItem_item_Length = br.ReadInt16();
                for (var DelItem_item_i = 0; DelItem_item_i < DelItem_item_Length; DelItem_item_i ++)
                {
                    int item_item;
                    item_item = br.ReadInt32();
                    DelItem_item.Add(item_item);
                }
            }
            this.DelPet = new List<List<int>>();
            var DelPet_Length = br.ReadInt16();
            for (var DelPet_i = 0; DelPet_i < DelPet_Length; DelPet_i ++)
            {
                List<int> DelPet_item = new List<int>();
                this.DelPet.Add(DelPet_item);
                var DelPet_item_Length = br.ReadInt16();
                for (var DelPet_item_i = 0; DelPet_item_i < DelPet_item_Length; DelPet_item_i ++)
                {
                    int item_item;
                    item_item = br.ReadInt32();
                    DelPet_item.Add(item_item);
                }
            }
            // Six Int32 values follow back to back, taking 24 bytes from DelStone through
            // eventChat.
            DelStone = br.ReadInt32();
            taskDialogue = br.ReadInt32();
            Charm = br.ReadInt32();
            CleanFlg = br.ReadInt32();
            EndStopMsg = br.ReadInt32();
            eventChat = br.ReadInt32();
            GetRandItem = new List<int>();
            // GetRandItem is a flat list, not a table like GetItem.
            var GetRandItem_Length = br.ReadInt16();
            for (var GetRandItem_i = 0; GetRandItem_i < GetRandItem_Length; GetRandItem_i ++)
            {
                int item_item;
                item_item = br.ReadInt32();
                GetRandItem.Add(item_item);
            }
            ItemFullMsg = br.ReadInt32();
            NoStopMsg = br.ReadInt32();
            // NpcWarp is stored as text rather than a number; it is decoded from UTF-8 and kept as
            // it is.
            var NpcWarp_Length = br.ReadInt16();
            var NpcWarp_Bytes = br.ReadBytes(NpcWarp_Length);
            NpcWarp = UTF8Encoding.UTF8.GetString(NpcWarp_Bytes);
            PetFullMsg = br.ReadInt32();
            StoneLessMsg = br.ReadInt32();
            StopMsg = br.ReadInt32();
            // task_npc_filepath is the last string; after it only ThanksMsg remains, a final 4
            // bytes.
            var task_npc_filepath_Length = br.ReadInt16();
            var task_npc_filepath_Bytes = br.ReadBytes(task_npc_filepath_Length);
            task_npc_filepath = UTF8Encoding.UTF8.GetString(task_npc_filepath_Bytes);
            ThanksMsg = br.ReadInt32();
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
