namespace ILGame
{
    using System.IO;
    using System.Text;

    /// <summary>
    /// 要塞图腾表 类
    /// </summary>
    public class ConfigFortTotemVO : ConfigVOBase {
        /// <summary>
        /// 表ID
        /// </summary>
        public int ID;
        /// <summary>
        /// 品质
        /// </summary>
        public int Quality;
        /// <summary>
        /// 图腾效果
        /// </summary>
        public int TotemEffect;
        /// <summary>
        /// 图腾图片
        /// </summary>
        public string Image;
        /// <summary>
        /// 从二进制文件流里读取信息
        /// </summary>
        /// <param name="br"></param>
        public void readFromBytes(BinaryReader br) {
            // The record is three Int32 fields then the image string: 14 bytes plus the image
            // name's UTF-8 length.
            this.ID = br.ReadInt32();
            this.Quality = br.ReadInt32();
            this.TotemEffect = br.ReadInt32();
            // Image is last. At the end of the stream ReadBytes returns fewer bytes instead of
            // throwing, so the name comes back shorter.
            int ImageLength = br.ReadInt16();
            byte[] ImageByteArr = br.ReadBytes(ImageLength);
            this.Image = Encoding.UTF8.GetString(ImageByteArr);
        }

        /// <summary>
        /// 解析数据
        /// </summary>
        public void parse() {
            parseExt();
        }

        private void parseExt() {
        }
    }
}
