using ProtoVO;

namespace ILGame
{
    public class SettingFightingItem
    {
        public SettingFightingType settingType;
        public bool state;
        public int value1;
        public int value2;
        public int value3;

        public void UpdateData(SettingItemInfo setting)
        {
            settingType = (SettingFightingType)setting.Key;
            state = setting.State;
            value1 = setting.Value1;
            value2 = setting.Value2;
            value3 = setting.Value3;
        }

        /// <summary>
        /// Copies everything except settingType, so the target keeps its own key.
        /// </summary>
        public void UpdateData(SettingFightingItem item)
        {
            state = item.state;
            value1 = item.value1;
            value2 = item.value2;
            value3 = item.value3;
        }

        /// <summary>
        /// Returns true only when the value actually changed, which lets callers skip sending when
        /// it is unchanged.
        /// </summary>
        public bool UpdateValue1(int value)
        {
            if (value1 != value)
            {
                value1 = value;
                return true;
            }
            return false;
        }
    }
}
