/*
 * Describes an item or pet for a common item display, with ids, bind state, counts and the same
 * click-tip and hide-select flags. Creation fills the fields, and the Item and PetData
 * constructors call it with the matching source values. Afterwards, only Id and Count can change,
 * through their setters.
 */
using BrinoVex;

namespace ILGame
{
    public class CommonConfigItemData
    {
        private int id;
        private int itemId;
        private int petEnemyBaseId;
        private int bind;
        private int count;
        private int needCount;
        private bool needClickTips;
        private bool hideSelect;

        public int Id
        {
          get { return this.id; }
          set { this.id = value; }
        }

        public int ItemId
        {
          get { return this.itemId; }
        }

        public int PetEnemyBaseId
        {
          get { return this.petEnemyBaseId; }
        }

        public int Bind
        {
          get { return this.bind; }
        }

        public int Count
        {
          get { return this.count; }
          set { this.count = value; }
        }

        public int NeedCount
        {
          get { return this.needCount; }
        }

        public bool NeedClickTips
        {
          get { return this.needClickTips; }
        }

        public bool HideSelect
        {
          get { return this.hideSelect; }
        }

        /// <summary>
        /// Overwrites every field except Id and returns this instance, so a default-constructed
        /// object can be filled and used in one expression.
        /// </summary>
        public CommonConfigItemData Creation(int itemId = 0, int petEnemyBaseId = 0, int count = 0, int needCount = 0, int bind = 0, bool needClickTips = false, bool HideSelect = false)
        {
          this.itemId = itemId;
          this.petEnemyBaseId = petEnemyBaseId;
          this.bind = bind;
          this.count = count;
          this.needCount = needCount;
          this.needClickTips = needClickTips;
          this.hideSelect = HideSelect;
          return this;
        }

        public CommonConfigItemData() { }

        public CommonConfigItemData(Item item, bool needClickTips = false, bool HideSelect = false)
        {
          // Id stays 0 here; itemId, count and bind come from the item, while petEnemyBaseId and
          // needCount are 0.
          Creation(item.ConfigId, 0, item.Count, 0, item.Bind, needClickTips, HideSelect);
        }

        public CommonConfigItemData(PetData item, bool needClickTips = false, bool HideSelect = false)
        {
          // A pet sets only petEnemyBaseId and bind (from Binding); itemId, count and needCount
          // stay 0.
          Creation(0, item.EnemyBaseId, 0, 0, item.Binding, needClickTips, HideSelect);
        }
    }
}
