/*
 * Flattens several kinds of task configuration records into one task shape so they can be handled
 * alike. Each constructor takes one config type, copies the fields that type provides, fills most
 * of the others with -1 or null, and records the source type in taskTransEnum. List fields are
 * assigned by reference, so a TaskTransData shares its lists with the config object it was built
 * from. Any field a constructor does not assign keeps the C# default of 0 or null.
 */
using System.Collections.Generic;

namespace ILGame
{
    /// <summary>
    /// 任务数据
    /// </summary>
    public class TaskTransData
    {
        public int Id;                   //编号
        public int nextTask;             //下个任务的编号
        public int npcId;                //npc模型
        public List<List<int>> ItemShow; //显示道具
        public int status;               //完成任务道具生成
        public List<List<string>> accept;//任务接受要求
        public string finish;            //完成任务要求
        public List<List<int>> item;     //任务中道具
        public int teamId;               //组队任务id
        public int type;                //任务类型
        public int particularDescription;    //待定
        public int automatic;            //自动递交
        public int canDelete;            //是否可以删除这个任务
        public List<int> helpPoint;          //任务小助手跳黄页汉府
        public List<List<int>> prize;    //任务完成后给的奖励

        public int NpcNames;             //对应的NPC名字
        public int taskDescription;      //任务描述
        public int taskLibDesc;          //任务描述
        public int taskName;             //任务名称
        public List<int> pet;            //召唤pet
        public string Formula;           //击杀怪物公式
        public List<List<int>> taskfirstfinding;//任务第一个寻路任务
        public List<int> wayfinding;//物品寻路
        /// <summary>
        /// Identifies which constructor built the object, and so which fields hold real data:
        /// Formula only for KillMonsterTask, pet for PetTransTask, and OpenWindows and wayfinding
        /// for SideTask.
        /// </summary>
        public TaskTransEnum taskTransEnum;
        public int OpenWindows;//打开窗口

        public TaskTransData(ConfigNewTaskDataVO data)
        {
            Id = data.Id;
            nextTask = data.nextTask;
            npcId = data.npcId;
            ItemShow = data.ItemShow;
            status = data.status;
            accept = data.accept;
            finish = data.finish;
            item = data.item;
            teamId = data.teamId;
            type = data.type;
            particularDescription = data.particularDescription;
            automatic = data.automatic;
            canDelete = data.canDelete;
            helpPoint = data.helpPoint;
            prize = data.prize;
            NpcNames = data.NpcNames;
            taskDescription = data.taskDescription;
            taskLibDesc = data.taskLibDesc;
            taskName = data.taskName;
            // Copied only when the list has at least one entry, so an empty config list leaves
            // this field null; readers see null rather than an empty list.
            if (data.taskfirstfinding != null && data.taskfirstfinding.Count > 0)
                taskfirstfinding = data.taskfirstfinding;
            taskTransEnum = TaskTransEnum.NewTask;
        }
        public TaskTransData(ConfigKillMonsterTaskVO data)
        {
            Id = data.Id;
            // Kill-monster records supply no next task, item lists, rewards or NPC names here, so
            // these get -1 or null.
            nextTask = -1;
            npcId = data.npcId;
            ItemShow = null;
            status = -1;
            accept = null;
            finish = data.finish;
            item = null;
            teamId = data.teamId;
            type = data.type;
            particularDescription = data.particularDescription;
            automatic = data.automatic;
            canDelete = data.canDelete;
            helpPoint = null;
            prize = null;
            NpcNames = -1;
            taskDescription = data.taskDescription;
            taskLibDesc = data.taskLibDesc;
            taskName = data.taskName;
            Formula = data.Formula;
            taskTransEnum = TaskTransEnum.KillMonsterTask;
        }
        public TaskTransData(ConfigTaskPetTransVO data)
        {
            Id = data.Id;
            nextTask = data.nextTask;
            npcId = data.npcId;
            ItemShow = null;
            status = -1;
            accept = null;
            finish = data.finish;
            item = data.item;
            teamId = data.teamId;
            type = data.type;
            particularDescription = data.particularDescription;
            automatic = data.automatic;
            canDelete = data.canDelete;
            helpPoint = data.helpPoint;
            prize = null;
            NpcNames = data.NpcNames;
            taskDescription = data.taskDescription;
            taskLibDesc = data.taskLibDesc;
            taskName = data.taskName;
            // pet is filled from data only by this constructor; the guide constructor sets it to
            // null explicitly.
            pet = data.pet;
            taskTransEnum = TaskTransEnum.PetTransTask;
        }
        public TaskTransData(ConfigBuluTaskVO data)
        {
            Id = data.Id;
            nextTask = data.nextTask;
            npcId = data.npcId;
            ItemShow = null;
            status = -1;
            accept = null;
            // finish is set to a literal here instead of being read from the record.
            finish = "";
            item = null;
            teamId = data.teamId;
            type = data.type;
            particularDescription = data.particularDescription;
            automatic = data.automatic;
            canDelete = data.canDelete;
            helpPoint = null;
            prize = null;
            NpcNames = data.NpcNames;
            taskDescription = data.taskDescription;
            taskLibDesc = data.taskLibDesc;
            taskName = data.taskName;
            taskTransEnum = TaskTransEnum.BuluTask;
        }
        public TaskTransData(ConfigGuideTaskVO data)
        {
            Id = data.Id;
            nextTask = data.nextTask;
            // Guide tasks take no NPC, particularDescription or canDelete value from their record;
            // each of these is set to -1.
            npcId = -1;
            ItemShow = null;
            status = -1;
            accept = null;
            finish = data.finish;
            item = null;
            teamId = data.teamId;
            type = data.type;
            particularDescription = -1;
            automatic = data.automatic;
            canDelete = -1;
            helpPoint = null;
            prize = null;
            NpcNames = -1;
            taskDescription = data.taskDescription;
            taskLibDesc = data.taskLibDesc;
            taskName = data.taskName;
            pet = null;
            taskTransEnum = TaskTransEnum.GuideTask;
        }
        /// <summary>
        /// Unlike the other constructors, this one never assigns type, automatic, canDelete,
        /// NpcNames, ItemShow, accept, helpPoint or prize, so the ints stay 0 (canDelete is 0 here
        /// rather than -1) and the lists stay null.
        /// </summary>
        public TaskTransData(ConfigSideTaskVO data)
        {
            Id = data.Id;
            nextTask = data.nextTask;
            npcId = data.npcId;
            status = -1;
            finish = data.finish;
            item = data.item;
            teamId = data.teamId;
            particularDescription = data.particularDescription;
            taskDescription = data.taskDescription;
            taskLibDesc = data.taskLibDesc;
            taskName = data.taskName;
            // OpenWindows is read from the record's openWindow field and stays 0 for every other
            // constructor.
            OpenWindows = data.openWindow;
            // wayfinding follows the same non-empty rule as taskfirstfinding: an empty source list
            // leaves it null.
            if (data.wayfinding != null && data.wayfinding.Count > 0)
                wayfinding = data.wayfinding;
            if (data.taskfirstfinding != null && data.taskfirstfinding.Count > 0)
                taskfirstfinding = data.taskfirstfinding;
            taskTransEnum = TaskTransEnum.SideTask;
        }
    }
}
