using System.Collections.Generic;

namespace ILGame
{
    /// <summary>显示对象参数 </summary>
    public struct UIModelParam
    {
        /// <summary>
        /// Colour list slots are read by position: 0 skin, 1 lining, up to 7 gold.
        /// </summary>
        public ModelParam model;                        // 模型参数
        public List<int> colorList;                     // 颜色索引 0外皮 1内衬 2栗子阴影 3顶盖 4阴影 5辅助色 6手柄 7金色
        /// <summary>
        /// Career index runs 0 warrior, 1 mage, 2 archer.
        /// </summary>
        public int career;                              // 职业索引 0战士 1法师 2弓箭
        public bool clockwise;                          // 顺时针旋转
        public bool isShowSelected;                     // 是否显示选择特效
        public FairyGUI.GObject touchNode;              // 点击区域
        public int colorIndex;                          // 爱心模型需要的颜色
        public bool grayed;                         // 置灰    
    }

    /// <summary>
    /// 模型相关参数
    /// </summary>
    public struct ModelParam
    {
        public int x;       // X坐标
        public int y;       // Y坐标
        public int z;       // Z坐标
        /// <summary>
        /// Scale is stored times 100, so 100 means 1.0 and 150 means 1.5.
        /// </summary>
        public int scale;   // 缩放大小，基比为100倍
        public int dir;     // 摆放角度
    }

    /// <summary>无缝地图配置信息</summary>
    public struct MapDataInfo
    {
        public int MapId;
        public int Pox;
        public int Poy;
        public int Ext;
        public bool IsWin;
    }

    /// <summary>头像信息</summary>
    public struct HeadData
    {
        public string bdg;
        public string body;
        public string hair;
        public string eye;
        public string nose;
        public string mouth;
    }
}
