/*
 * Reads one event record in strict stream order, mixing Int32 values, Int16-prefixed UTF-8
 * strings, a nested string table and a flat integer list. parse forwards to the empty parseExt, so
 * the strings stay as unparsed text.
 */
using ILGame;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ILGame
{
    public class ConfigNpcEventVO : ConfigVOBase
    {
        public int id;
        public string clickEvent;
        public List<List<string>> eventBack;
        public string eventType;
        public string eventValue1;
        public List<int> eventValue2;
        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            // Each standalone string is an Int16 byte count followed by that many UTF-8 bytes. A
            // negative count makes ReadBytes throw ArgumentOutOfRangeException.
            var clickEventLen = br.ReadInt16();
            var clickEventTemp = br.ReadBytes(clickEventLen);
            this.clickEvent = System.Text.Encoding.UTF8.GetString(clickEventTemp);
            this.eventBack = new List<List<string>>();
            // eventBack nests strings: an Int16 row count, then per row an Int16 string count,
            // then per string its own Int16 byte length. For example, 1, 1, 2 followed by two
            // bytes gives one row holding one two-byte string.
            for (var i = br.ReadInt16(); i > 0; i--)
            {
                var eventBackList = new List<string>();
                eventBack.Add(eventBackList);

                for (var j = br.ReadInt16(); j > 0; j--)
                {
                    var intLeneventBack = br.ReadInt16();
                    var areventBack = br.ReadBytes(intLeneventBack);
                    var stringTmpeventBack = System.Text.Encoding.UTF8.GetString(areventBack);
                    eventBackList.Add(stringTmpeventBack);

                }

            }

            var eventTypeLen = br.ReadInt16();
            var eventTypeTemp = br.ReadBytes(eventTypeLen);
            this.eventType = System.Text.Encoding.UTF8.GetString(eventTypeTemp);
            var eventValue1Len = br.ReadInt16();
            var eventValue1Temp = br.ReadBytes(eventValue1Len);
            this.eventValue1 = System.Text.Encoding.UTF8.GetString(eventValue1Temp);
            this.eventValue2 = new List<int>();
            for (var i = br.ReadInt16(); i > 0; i--)
            {

                var intTmpeventValue2 = br.ReadInt32();
                this.eventValue2.Add(intTmpeventValue2);

            }

        }
        public void parse()
        {
            parseExt();
        }
        void parseExt()
        {

        }
    }
}
