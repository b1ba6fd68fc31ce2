using System.IO;
using System.Text;

namespace ILGame {
    public class ConfigTipVO : ConfigVOBase {
        public int id;
        public int cn;
        public string icon;
        public string location;
        public int target;

        public void readFromBytes(BinaryReader br) {
#if NODE_GEN
            {
                id = br.ReadInt32();
            }
            {
                cn = br.ReadInt32();
            }
            {
                int len_icon = br.ReadInt16();
                byte[] arr_icon = br.ReadBytes(len_icon);
                icon = Encoding.UTF8.GetString(arr_icon);
            }
            {
                int len_location = br.ReadInt16();
                byte[] arr_location = br.ReadBytes(len_location);
                location = Encoding.UTF8.GetString(arr_location);
            }
            {
                target = br.ReadInt32();
            }
#else
            {
                id = br.ReadInt32();
            }
            {
                cn = br.ReadInt32();
            }
            {
                int len = br.ReadInt16();
                byte[] arr_icon = br.ReadBytes(len);
                icon = Encoding.UTF8.GetString(arr_icon);
            }
            {
                int len = br.ReadInt16();
                byte[] arr_location = br.ReadBytes(len);
                location = Encoding.UTF8.GetString(arr_location);
            }
            {
                target = br.ReadInt32();
            }
#endif
        }

        public void parse() {
            parseExt();
        }

        private void parseExt() { }
    }
}
