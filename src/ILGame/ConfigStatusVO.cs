/*
 * Holds one ConfigStatusVO row decoded from a binary stream. The stream mixes Int32 values,
 * one-byte booleans, Int16-counted lists of Int32 and Int16-length UTF-8 strings. readFromBytes
 * reads them strictly in declaration order with nothing in between. parse only forwards to
 * parseExt, which has an empty body.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text;
using System.IO;

namespace ILGame
{
    public class ConfigStatusVO : ConfigVOBase
    {
        public int ID;
        public string Name;
        public int StatusType;
        public bool ShowInStatusSlots;
        public bool CanStack;
        public int MaxStack;
        public bool EnableChildrenStatuses;
        public List<int> ChildrenStatuses;
        public bool EnabledStateModify;
        public int ActionControlType;
        public bool EnabledAttributeModify;
        public int AttributeType;
        public string NumericValue;
        public int ModifyType;
        public bool EnabledLogicTrigger;
        public List<int> Effects;
        public string ParticleEffect;
        public string Audio;
        public string StatusDescription;

        public void readFromBytes(BinaryReader br)
        {
            ID = br.ReadInt32();
            // Name is an Int16 byte count followed by that many UTF-8 bytes; "abc" is stored as 3
            // and then three bytes, 5 bytes in all.
            var Name_Length = br.ReadInt16();
            var Name_Bytes = br.ReadBytes(Name_Length);
            Name = UTF8Encoding.UTF8.GetString(Name_Bytes);
            StatusType = br.ReadInt32();
            // ReadBoolean consumes one byte and yields true for any nonzero value, so
            // ShowInStatusSlots and CanStack together occupy 2 bytes before MaxStack.
            ShowInStatusSlots = br.ReadBoolean();
            CanStack = br.ReadBoolean();
            MaxStack = br.ReadInt32();
            EnableChildrenStatuses = br.ReadBoolean();
            ChildrenStatuses = new List<int>();
            // ChildrenStatuses is read whatever EnableChildrenStatuses holds, and Effects is read
            // whatever EnabledLogicTrigger holds. The flags do not change the layout, and an empty
            // list still costs its 2-byte count.
            var ChildrenStatuses_Length = br.ReadInt16();
            for (var ChildrenStatuses_i = 0; ChildrenStatuses_i < ChildrenStatuses_Length; ChildrenStatuses_i ++)
            {
                int item_item;
                item_item = br.ReadInt32();
                ChildrenStatuses.Add(item_item);
            }
            EnabledStateModify = br.ReadBoolean();
            ActionControlType = br.ReadInt32();
            EnabledAttributeModify = br.ReadBoolean();
            AttributeType = br.ReadInt32();
            var NumericValue_Length = br.ReadInt16();
            var NumericValue_Bytes = br.ReadBytes(NumericValue_Length);
            // NumericValue is kept as the decoded string; no conversion to a number happens here.
            NumericValue = UTF8Encoding.UTF8.GetString(NumericValue_Bytes);
            ModifyType = br.ReadInt32();
            EnabledLogicTrigger = br.ReadBoolean();
            Effects = new List<int>();
            var Effects_Length = br.ReadInt16();
            for (var Effects_i = 0; Effects_i < Effects_Length; Effects_i ++)
            {
                int item_item;
                item_item = br.ReadInt32();
                Effects.Add(item_item);
            }
            // The last three fields are strings in a row, each with its own Int16 length; a zero
            // length gives an empty string.
            var ParticleEffect_Length = br.ReadInt16();
            var ParticleEffect_Bytes = br.ReadBytes(ParticleEffect_Length);
            ParticleEffect = UTF8Encoding.UTF8.GetString(ParticleEffect_Bytes);
            var Audio_Length = br.ReadInt16();
            var Audio_Bytes = br.ReadBytes(Audio_Length);
            Audio = UTF8Encoding.UTF8.GetString(Audio_Bytes);
            var StatusDescription_Length = br.ReadInt16();
            var StatusDescription_Bytes = br.ReadBytes(StatusDescription_Length);
            StatusDescription = UTF8Encoding.UTF8.GetString(StatusDescription_Bytes);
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
