/*
 * Loads color rows keyed by id and uses them to turn markup in text into rich-text tags, alongside
 * helpers that build inline image tags. StrFilter replaces each row's Symbol with an opening
 * [color=...] tag and also handles a fixed set of other tokens. GetUrlByChannel picks one image
 * per chat channel and scales it. The color rows come from dic, so load() must have run before
 * StrFilter, getVO or getConfigColor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
    public class ConfigColorMgr : HotSingleton<ConfigColorMgr>
    {
        private Dictionary<int, ConfigColorVO> dic;
        
        public override void Destroy()
        {
            if(dic!=null) 
                dic.Clear();
        }
		
        protected override void Init()
        {
            
        }
		
        public void load()
        {
            Dictionary<int, ConfigColorVO> temp = new Dictionary<int, ConfigColorVO>();
            
            // The file holds an int32 record count, then for each record an int32 byte length and
            // that many bytes, each parsed by a ConfigColorVO from its own reader. A duplicate id
            // makes temp.Add throw before dic is replaced.
            using(BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigColor.bin", true))))
            {
                int dataCount = br.ReadInt32();
                
                for(int i = 0; i < dataCount; i++)
                {
                    int dataLen = br.ReadInt32();
                    
                    using(BinaryReader br1 = new BinaryReader(new MemoryStream(br.ReadBytes(dataLen))))
                    {
                        ConfigColorVO vo = new ConfigColorVO();
                        vo.readFromBytes(br1);
                        vo.parse();
                        temp.Add(vo.id, vo);
                    }
                }
            }
            
            dic = temp;
            analyse();
        }

        public ConfigColorVO getVO( int key){
            if(dic.ContainsKey(key)) return dic[key];
            return null;
        }
        
        private void analyse()
        {
        }

        public void complete()
        {
            
        }

        public string StrFilter(string str)
        {
            // Null and empty input both give an empty string.
            if (string.IsNullOrEmpty(str))
            {
                return "";
            }
            
            // Symbols are replaced in the dictionary's enumeration order, and each replacement
            // sees the results of the ones before it. A symbol that is a prefix of another can
            // therefore consume part of it: if "#r" runs first, "#rb" becomes the "#r" tag
            // followed by "b". For example, a row with Symbol "#r" and color "ff0000" turns
            // "#rHi#n" into "[color=ff0000]Hi[/color]".
            foreach (var kv in dic)
            {
                ConfigColorVO vo = kv.Value;
                str = str.Replace(vo.Symbol, "[color=" + vo.color + "]");
            }

            // Runs after the color symbols, so each #n closes whichever [color] tag comes before
            // it. The literal two-character sequences \n and \t below become real newline and tab
            // characters.
            str = str.Replace("#n", "[/color]");
            str = str.Replace("#br", "</br>");
            str = str.Replace("\\n", "\n");
            str = str.Replace("\\t", "\t");
            // Each #2090xx token becomes a fixed 51x22 image tag. These tags use the same
            // resources that GetUrlByChannel picks per channel, but they are never scaled.
            str = str.Replace("#209004", "<img src='ui://UI_LanguageResources/language_rests_97' width='51'height='22'/>");
            str = str.Replace("#209005", "<img src='ui://UI_LanguageResources/language_rests_95' width='51'height='22'/>");
            str = str.Replace("#209006", "<img src='ui://UI_LanguageResources/language_rests_89' width='51'height='22'/>");
            str = str.Replace("#209007", "<img src='ui://UI_LanguageResources/language_rests_90' width='51'height='22'/>");
            str = str.Replace("#209008", "<img src='ui://UI_LanguageResources/language_rests_87' width='51'height='22'/>");
            str = str.Replace("#209009", "<img src='ui://UI_LanguageResources/language_rests_88' width='51'height='22'/>");
            str = str.Replace("#209010", "<img src='ui://UI_LanguageResources/language_rests_94' width='51'height='22'/>");
            return str;
        }

        public string GetUrlByChannel(ChannelType channel, ChatData data = null, float scal = 1f)
        {
            // Width and height start from 51x22, are multiplied by scal and then truncated toward
            // zero. For example, scal 1.5 gives 76x33 and scal 0.5 gives 25x11.
            const int originalWith = 51;
            const int originalHeigth = 22;
            int newWith = (int)(originalWith * scal);
            int newHeigth = (int)(originalHeigth * scal);
            string str = "";

            // Channels not listed here return an empty string.
            switch (channel)
            {
                case ChannelType.WORLD:
                    str = string.Format("<img src='ui://UI_LanguageResources/language_rests_92' width='{0}'height='{1}'/>", newWith, newHeigth);
                    break;

                case ChannelType.HORN:
                case ChannelType.LOOP:
                case ChannelType.LOCAL_WORLD:
                    str = string.Format("<img src='ui://UI_LanguageResources/language_rests_87' width='{0}'height='{1}'/>", newWith, newHeigth);
                    break;

                case ChannelType.TEAM:
                    str = string.Format("<img src='ui://UI_LanguageResources/language_rests_97' width='{0}'height='{1}'/>", newWith, newHeigth);
                    break;

                case ChannelType.SYSTEM:
                    str = string.Format("<img src='ui://UI_LanguageResources/language_rests_90' width='{0}'height='{1}'/>", newWith, newHeigth);
                    break;

                case ChannelType.NEARBY:
                    str = string.Format("<img src='ui://UI_LanguageResources/language_rests_95' width='{0}'height='{1}'/>", newWith, newHeigth);
                    break;

                case ChannelType.RUMOR:
                    str = string.Format("<img src='ui://UI_LanguageResources/language_rests_89' width='{0}'height='{1}'/>", newWith, newHeigth);
                    break;

                case ChannelType.CLAN:
                    str = string.Format("<img src='ui://UI_LanguageResources/language_rests_94' width='{0}'height='{1}'/>", newWith, newHeigth);
                    break;

                case ChannelType.REMIND:
                    str = string.Format("<img src='ui://UI_LanguageResources/language_rests_88' width='{0}'height='{1}'/>", newWith, newHeigth);
                    break;

                case ChannelType.CAMP:
                    // CAMP gets an image only when data has a RoleInfo whose ChiefId is 1, 2 or 3.
                    // A null data, a null RoleInfo or any other ChiefId yields an empty string.
                    if (data != null && data.RoleInfo != null && data.RoleInfo.ChiefId != 0)
                    {
                        if (data.RoleInfo.ChiefId == 1)
                        {
                            str = string.Format("<img src='ui://UI_LanguageResources/language_rests_99' width='{0}'height='{1}'/>", newWith, newHeigth);
                        }

                        if (data.RoleInfo.ChiefId == 2)
                        {
                            str = string.Format("<img src='ui://UI_LanguageResources/language_rests_96' width='{0}'height='{1}'/>", newWith, newHeigth);
                        }

                        if (data.RoleInfo.ChiefId == 3)
                        {
                            str = string.Format("<img src='ui://UI_LanguageResources/language_rests_93' width='{0}'height='{1}'/>", newWith, newHeigth);
                        }
                    }

                    break;
            }

            return str;
        }

        public string GetUrlByName(string url)
        {
            // The url is inserted as given, without quotes, and the size is fixed at 51x22 with no
            // scaling.
            return "<img src=" + url + " width='51' height='22'>";
        }

        public string BraceFilter(string str)
        {
            // Turns every { into [ and every } into ], so "{a}" becomes "[a]". str must not be
            // null.
            str = str.Replace("{", "[");
            return str.Replace("}", "]");
        }

        public Dictionary<int, ConfigColorVO> getConfigColor()
        {
            // Returns the live dictionary, not a copy, so changes made by callers affect getVO and
            // StrFilter.
            return dic;
        }
    }
}
