/*
 * Carries one prayer reward choice: its list and row, the 1-based slot being edited, and the
 * config ids chosen per slot.
 */
using System.Collections.Generic;

public class PrayerSelectData
    {
        //祈福
        public int Index;
        public int ItemIndex;
        public int SelectIndex;

        public List<int> SelectedConfigIdList;

        public PrayerSelectData(int itemIndex, int index, int selectIndex,List<int> selectedConfigIdList)
        {
            ItemIndex = itemIndex;
            Index = index;
            SelectIndex = selectIndex;
            SelectedConfigIdList = selectedConfigIdList;
        }
    }
