/*
 * Decodes one role model record: three Int32 ids, six length-prefixed UTF-8 strings, a string
 * list, another string, three more string lists and an int list. Every string is an Int16 byte
 * count followed by that many UTF-8 bytes, so the prefix counts bytes, not characters. All reads
 * are sequential with no tags, so the order of statements here is the record layout.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace ILGame
{
    public class ConfigRoleModelVO : ConfigVOBase
    {
        public int id;
        public int model;
        public int Type;
        public string portrait;
        public string bust;
        public string spineAni;
        public string nowHead;
        public string background;
        public string body;
        public System.Collections.Generic.List<string> eye;
        public string hair;
        public System.Collections.Generic.List<string> mouth;
        public System.Collections.Generic.List<string> nose;
        public System.Collections.Generic.List<string> ridePet;
        public System.Collections.Generic.List<int> PetRideId;
        public void readFromBytes(BinaryReader br)
        {
            this.id = br.ReadInt32();
            this.model = br.ReadInt32();
            this.Type = br.ReadInt32();
            {
                // The length is in bytes: a 3-character string whose characters take 3 bytes each
                // in UTF-8 has strLen 9.
                short strLen = br.ReadInt16();
                // A negative strLen makes ReadBytes throw ArgumentOutOfRangeException. At the end
                // of the stream it returns fewer bytes than asked, and the shorter string is
                // decoded without error.
                byte[] bytes = br.ReadBytes(strLen);
                // A strLen of 0 gives an empty string, never null.
                this.portrait = System.Text.Encoding.UTF8.GetString(bytes);
            }
            {
                short strLen = br.ReadInt16();
                byte[] bytes = br.ReadBytes(strLen);
                this.bust = System.Text.Encoding.UTF8.GetString(bytes);
            }
            {
                short strLen = br.ReadInt16();
                byte[] bytes = br.ReadBytes(strLen);
                this.spineAni = System.Text.Encoding.UTF8.GetString(bytes);
            }
            {
                short strLen = br.ReadInt16();
                byte[] bytes = br.ReadBytes(strLen);
                this.nowHead = System.Text.Encoding.UTF8.GetString(bytes);
            }
            {
                short strLen = br.ReadInt16();
                byte[] bytes = br.ReadBytes(strLen);
                this.background = System.Text.Encoding.UTF8.GetString(bytes);
            }
            {
                short strLen = br.ReadInt16();
                byte[] bytes = br.ReadBytes(strLen);
                this.body = System.Text.Encoding.UTF8.GetString(bytes);
            }
             // Each eye entry nests the string format inside a list: an Int16 entry count, then
             // per entry an Int16 byte length and the bytes. Two entries "a" and "bc" take 2 +
             // (2+1) + (2+2) = 9 bytes.
             this.eye = new List<string>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                    string veye;
                    {
                    short strLen = br.ReadInt16();
                    byte[] bytes = br.ReadBytes(strLen);
                    veye = System.Text.Encoding.UTF8.GetString(bytes);
                    }
                    
                    this.eye.Add(veye);
                    }
            }
            {
                // hair sits between eye and mouth in the stream, so it must be read at this point
                // even though it is a single string.
                short strLen = br.ReadInt16();
                byte[] bytes = br.ReadBytes(strLen);
                this.hair = System.Text.Encoding.UTF8.GetString(bytes);
            }
             this.mouth = new List<string>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                    string vmouth;
                    {
                    short strLen = br.ReadInt16();
                    byte[] bytes = br.ReadBytes(strLen);
                    vmouth = System.Text.Encoding.UTF8.GetString(bytes);
                    }
                    
                    this.mouth.Add(vmouth);
                    }
            }
             // nose follows mouth directly with the same entry format; neither list has a total
             // byte length to skip by.
             this.nose = new List<string>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                    string vnose;
                    {
                    short strLen = br.ReadInt16();
                    byte[] bytes = br.ReadBytes(strLen);
                    vnose = System.Text.Encoding.UTF8.GetString(bytes);
                    }
                    
                    this.nose.Add(vnose);
                    }
            }
             this.ridePet = new List<string>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                    string vridePet;
                    {
                    short strLen = br.ReadInt16();
                    byte[] bytes = br.ReadBytes(strLen);
                    vridePet = System.Text.Encoding.UTF8.GetString(bytes);
                    }
                    
                    this.ridePet.Add(vridePet);
                    }
            }
             // PetRideId is the only int list in this record and its last field, so the reader
             // ends just past its final 4-byte value.
             this.PetRideId = new List<int>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                    int vPetRideId;
                    vPetRideId = br.ReadInt32();
                    
                    this.PetRideId.Add(vPetRideId);
                    }
            }
        }
        
        /// <summary>
        /// Forwards to parseExt, an empty hook, so the string fields stay as decoded.
        /// </summary>
        public void parse()
        {
            parseExt();
        }
        //扩展区域:开始
        private void parseExt()
        {
        }
        //扩展区域:结束
    }
}
