/*
 * Picks the UI language. It records the type, tells the SDK, saves it in PlayerPrefs, sets
 * FairyGUI's package branch and loads a language XML as the UI strings source. getNowSetLangType
 * reads the saved value back for the lang parameter of web requests.
 */
using System.Xml;
using UnityEngine;
using FairyGUI.Utils;
using FairyGUI;
using Zero;
using BrinoVex;

namespace ILGame
{
    public class MultilingualMgr : HotSingleton<MultilingualMgr>
    {
        protected override void Init()
        {
        }
        public override void Destroy()
        {

        }
        /// <summary>
        /// Last type passed to LoadUIBranch.
        /// </summary>
        public MultilingualType multilingualType;

        public void InitialLoadShow()
        {
            LoadAllResource(PlayerPrefs.GetInt(GameConfig.KEY_MultilingualType));
        }

        public void LoadAllResource(int type1)
        {
            // The incoming value is replaced, so every call, including InitialLoadShow with the
            // saved setting, loads the traditional branch and languageTraditional.xml.
            // LoadUIBranch then saves Traditional back to PlayerPrefs.
            type1 = (int)MultilingualType.Traditional;

            MultilingualType type = (MultilingualType)type1;
            LoadUIBranch(type);
            if (type == MultilingualType.Traditional)
            {
                // The string returned by ConfigMgr.LoadLanguage is used as the location passed to
                // XmlDocument.Load.
                LoadUIMultilingual(ConfigMgr.Ins.LoadLanguage("language/languageTraditional.xml"));
            }
            else
            {
                LoadUIMultilingual(ConfigMgr.Ins.LoadLanguage("language/languageSimplified.xml"));
            }
        }

        public void LoadUIMultilingual(string strPath)
        {
            string strContent = LoadXml(strPath);
            // Empty content leaves the previously set strings source in place.
            if (strContent != "")
            {
                UIPackage.SetStringsSource(new FairyGUI.Utils.XML(strContent));
            }
        }

        string LoadXml(string strPath)
        {
            XmlDocument xmlDoc = new XmlDocument();//创建XmlDocument实例
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            // A missing file or malformed XML makes Load throw instead of returning empty.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(strPath);//加载xml文件
            XmlElement tableName = xmlDoc.DocumentElement;//获取XML文档对象
            if (tableName != null)
            {
                // Returns the whole document's markup, not only the root element; the result is
                // empty only when there is no root.
                return tableName.OwnerDocument.InnerXml;
            }
            return "";
        }
        public int getNowSetLangType()
        {
            // 0 is returned when nothing has been saved yet.
            int currentLang = 0;
            if (PlayerPrefs.HasKey(GameConfig.KEY_MultilingualType))
            {
                currentLang = PlayerPrefs.GetInt(GameConfig.KEY_MultilingualType);
            }
            return currentLang;
        }
        /// <summary>
        /// 加载UI分支
        /// </summary>
        /// <param name="type"></param>
        public void LoadUIBranch(MultilingualType type)
        {
            this.multilingualType = type;
           HotSingleton<SDKManager>.Ins.SetLanguage((int)type);
           
            PlayerPrefs.SetInt(GameConfig.KEY_MultilingualType, (int)type);
            // Only Traditional selects a FairyGUI branch. Every other value, including undeclared
            // ones, clears it so packages use their default resources.
            switch (type)
            {
                case MultilingualType.None:
                    UIPackage.branch = "";
                    break;
                case MultilingualType.Traditional:
                    UIPackage.branch = "traditional";
                    break;
                case MultilingualType.English:
                    UIPackage.branch = "";
                    break;
                case MultilingualType.Japanese:
                    UIPackage.branch = "";
                    break;
                case MultilingualType.Korean:
                    UIPackage.branch = "";
                    break;
                default:
                    UIPackage.branch = "";
                    break;
            }
        }
    }
}
