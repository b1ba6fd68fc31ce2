/*
 * Decodes one service record: three Int32 ids, the appname string, eventtype, the content string,
 * then isdear and name. Each string is an Int16 byte length followed by UTF-8 bytes, so the record
 * length varies with the text. parse forwards to the empty parseExt.
 */
using System.IO;

namespace ILGame
{
    public class ConfigServiceVO : ConfigVOBase
    {
        public int id;
        public int gameid;
        public int appid;
        public string appname;
        public int eventtype;
        public string content;
        public int isdear;
        public int name;
        public void readFromBytes(BinaryReader br)
        {
            this.id = br.ReadInt32();
            this.gameid = br.ReadInt32();
            this.appid = br.ReadInt32();
            {
                // The length is in bytes. "abc" is stored as 3 then three bytes, while characters
                // outside ASCII take 2 to 4 bytes each.
                short strLen = br.ReadInt16();
                byte[] bytes = br.ReadBytes(strLen);
                this.appname = System.Text.Encoding.UTF8.GetString(bytes);
            }
            this.eventtype = br.ReadInt32();
            {
                // content starts right after the eventtype bytes, so a wrong appname length
                // misreads both eventtype and content.
                short strLen = br.ReadInt16();
                byte[] bytes = br.ReadBytes(strLen);
                this.content = System.Text.Encoding.UTF8.GetString(bytes);
            }
            this.isdear = br.ReadInt32();
            this.name = br.ReadInt32();
        }
        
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
