/*
 * Read-only holder that pairs an equipment item with display options: a type, an index, and flags
 * for click tips and hiding the selection. The constructor sets every value once, and the getters
 * only expose them.
 */
using BrinoVex;

namespace ILGame
{
    public class CommonConfigEquipData
    {
        private EquipItem itemData;
        private int type;
        private int index;
        private bool needClickTips;
        private bool hideSelect;

        public EquipItem ItemData
        {
          get { return this.itemData; }
        }

        public int Type
        {
          get { return this.type; }
        }

        public int Index
        {
          get { return this.index; }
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
        /// Only itemData is required; if the other arguments are left out, type is 1, index is 0
        /// and both flags are false.
        /// </summary>
        public CommonConfigEquipData(
          EquipItem itemData,
          int type = 1,
          int index = 0,
          bool needClickTips = false,
          bool hideSelect = false)
        {
          this.itemData = itemData;
          this.type = type;
          this.index = index;
          this.needClickTips = needClickTips;
          this.hideSelect = hideSelect;
        }
    }
}
