/*
 * Holds one rune item's state for a pet attribute, filled from a protobuf message, from JSON, or
 * by copying another instance. Item quality and name are worked out on each read from the item
 * config found by ItemId. They follow the current ItemId and fall back to 0 or an empty string
 * when no config exists.
 */
using UnityEngine;
using System;
using LitJson;


namespace ILGame
{
    public class PetAttriRuneData
    {
        //每个符文道具
        private int id = 0; 
        private int value = 0; 
        private bool isBoom = false;
        /// <summary>
        /// Only clone sets this; both SetData overloads leave it unchanged.
        /// </summary>
        private int oldValue = 0;
        private int itemId = 0;
        private int index = 0;
        private int seatNum = 0;

        public int Id { get { return id; } }
        public int Value { get { return value; } }
        public bool IsBoom { get { return isBoom; } }
        public int OldValue { get { return oldValue; } }
        public int ItemId { get { return itemId; } }
        public int Index { get { return index; } }
        public int SeatNum { get { return seatNum; } }

        public int ItemQiulity
        {
            get
            {
                // Each read of Config repeats the lookup, so an item that exists is looked up
                // twice here.
                if(Config != null)
                {
                    return Config.itemQuality;
                }
                return 0;
            }
        }

        public string Name
        {
            get
            {
                if (Config != null)
                {
                    return FGUIUtils.GetStringByLangID(Config.name, true);
                }
                return "";
            }
        }


        public ConfigItemVO Config
        {
            get {
                // Looked up on every access, not cached; a missing entry logs an error each time
                // and yields null.
                var cfg = BrinoVex.HotSingleton<ConfigItemMgr>.Ins.getVO(itemId);
                if (cfg == null)
                {
                    Zero.Log.ZeroError("找不到符文道具id={0}", itemId);
                    return null;
                }
                return cfg;
            }
        }

        public void SetData(ProtoVO.PBPetRuneInfo pbData)
        {
            id = pbData.AttrId;
            itemId = pbData.ConfigId;
            isBoom = pbData.Boom;
            value = pbData.NewValue;
            index = pbData.Index;
            seatNum = pbData.SeatNumber;
        }
        
        public void SetData(JsonData data)
        {
            // With null data every field keeps its previous value; otherwise each key must hold a
            // value the explicit cast accepts.
            if (data != null)
            {
                id = (int)data["Id"];
                itemId = (int)data["ItemId"];
                isBoom = (bool)data["IsBoom"];
                value = (int)data["Value"];
                index = (int)data["Index"];
                seatNum = (int)data["SeatNum"];
            }
        }

        public void Init(int id,int value)
        {
            // Only id and value change; ItemId keeps its value, so Config still resolves the
            // earlier item.
            this.id = id;
            this.value = value;
        }

        public void clone(PetAttriRuneData data)
        {
            // Index and SeatNum are not copied and keep this instance's own values.
            this.id = data.Id;
            this.itemId = data.ItemId;
            this.isBoom = data.IsBoom;
            this.value = data.value;
            this.oldValue = data.OldValue;
        }
    }
}
