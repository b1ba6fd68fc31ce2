using System;
using System.Collections.Generic;
using System.Text;
using FairyGUI;
using GameStone;
using ILGame;
using LitJson;
using UnityEngine;
using Zero;
using Color = UnityEngine.Color;
using Debug = UnityEngine.Debug;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

public static class FGUIUtils
{
    /// <summary>
    /// Package names in the form GetLoaderUrl takes as its first argument.
    /// </summary>
    public const string UI_Public = "UI_Public";
    public const string UI_Common = "UI_Common";
    public const string UI_Team = "UI_Team";

    public static string GetLoaderUrl(string pkgName, string resName, string ext = null)
    {
        return "ui://" + pkgName + "/" + resName + ext;
    }

    /// <summary>
    /// The object as its generated class, or null when it is another one.
    /// </summary>
    public static T As<T>(this GObject obj) where T : GObject
    {
        return obj as T;
    }

    /// <summary>
    /// 通过多语言ID获取多语言后的文本。
    /// <para>如果此id不存在且需要错误提示，返回73111号多语言文本，否则返回空字符串</para>
    /// </summary>
    /// <param name="languageID"></param>
    /// <param name="isErrorTips"> 是否错误提示 </param>
    /// <returns></returns>
    public static string GetStringByLangID(this int languageID, bool isErrorTips = true)
    {
        // A null result means the ID has no entry. With isErrorTips set, the fallback is text
        // 73111 formatted with the missing ID, and that becomes "73111" if its own entry is
        // missing too. Without isErrorTips the fallback is the empty string.
        string str = ConfigLanguageMgr.Ins.getLanguageTextByType(languageID);
        if (str == null)
        {
            return isErrorTips ? FormatStringByLangID(73111, languageID) : "";
        }
        // Only text that was found goes through DesStrReplace; neither fallback path does.
        return DesStrReplace(str);
    }
    
    /// <summary>
    /// Passes values to the language manager's formatter. When the ID has no text, the ID itself
    /// comes back as a string, e.g. 540001 gives "540001", so the result is never null.
    /// </summary>
    public static string FormatStringByLangID(this int languageID, params object[] values)
    {
        string str = ConfigLanguageMgr.Ins.formatLanguageText(languageID, values);
        if (str == null)
        {
            return languageID.ToString();
        }
        return str;
    }

    /// <summary>
    /// Both overloads resolve the frame name for the quality and place it in the UI_Public package.
    /// </summary>
    public static string GetItemQualityURL(QualityType quality)
    {
        string qualityName = GetItemQualityFrame(quality);
        return GetLoaderUrl("UI_Public", qualityName);
    }
    public static string GetItemQualityURL(int quality)
    {
        string qualityName = GetItemQualityFrame(quality);
        return GetLoaderUrl("UI_Public", qualityName);
    }
    /// <summary>
    /// Any quality outside the six listed values, including casts from unknown ints, gets the
    /// PropBox-Unopened frame. GetPetQualityFrame differs here: it defaults to grey and also maps
    /// Red_High.
    /// </summary>
    public static string GetItemQualityFrame(QualityType quality)
    {
        switch (quality)
        {
            case QualityType.Grey:// 白
                return "PropBox-Grey";
            case QualityType.Blue:// 绿
                return "PropBox-Blue";
            case QualityType.Green:// 蓝
                return "PropBox-Green";
            case QualityType.Purple:// 紫
                return "PropBox-Purple";
            case QualityType.Yellow: // 金
                return "PropBox-Yellow";
            case QualityType.Red:// 红
                return "PropBox-Red";
            default:// 白
                return "PropBox-Unopened";
        }
    }
    /// <summary>
    /// Casts without a range check, so any int is accepted and unknown values fall to the default
    /// branch.
    /// </summary>
    public static string GetItemQualityFrame(int quality)
    {

        return GetItemQualityFrame((QualityType)quality);
    }

    /// <summary>
    /// 设置道具图标
    /// 物品类型道具等在这里获取
    /// </summary>
    /// <param name="loader"></param>
    /// <param name="configId"></param>
    /// <param name="iconType"></param>
    public static void ShowItemIconById(GLoader loader, int configId, IconType iconType = IconType.PropItem)
    {
        ConfigItemVO config = ConfigItemMgr.Ins.getVO(configId);
        // The icon comes from a freshly built Item rather than from the config looked up above it.
        // An Icon of 0 counts as missing and is only logged, which leaves the loader unchanged.
        Item item = CreateItemData(configId);
        if (item.Icon != 0)
        {
            ShowItemIcon(loader, item.Icon, iconType);
        }
        else
        {
            Log.error("no find ConfigItem And ConfigPetEquipVO IconID ++++++++++++++++++++" + item.Icon);
        }
    }

    /// <summary>
    /// 设置道具图标
    /// 装备等在这里获取
    /// </summary>
    /// <param name="loader"></param>
    /// <param name="iconName"></param>
    public static void ShowItemIcon(this GLoader loader, int iconName, IconType iconType = IconType.PropItem)
    {
        // Returns quietly for a null loader. Only PropItem and PetEuqip are handled; every other
        // icon type leaves the loader untouched.
        if (loader == null) return;
        if (iconType == IconType.PropItem || iconType  == IconType.PetEuqip)
        {
            string url = GetLoaderUrl( "UI_Public", string.Format("icon_{0}", iconName));
            if (UIPackage.GetItemByURL(url) != null)
            {
                loader.url = url;
            }
            else
            {
                // When that sprite isn't in a loaded package, the texture is cleared first, so a
                // failed graphics lookup leaves an empty loader instead of the previous icon.
                loader.texture = null;
                NTexture temptexture = GraphicsManager.GetItemTexture((uint)iconName);
                if (temptexture != null)
                {
                    loader.texture = temptexture;
                }
                else
                {
                    Log.error("no find icon id ++++++++++++++++++++" + iconName);
                }
            }
        }
    }

    /// <summary>
    /// Drives the frame's magic controller: page 0 for no data or no magic, page 1 for one magic
    /// icon, and page 2 when a second icon is shown as well. Objects that are not
    /// UI_ItemPublicFrame are ignored.
    /// </summary>
    public static void TryShowEquipMagicIcon(this GObject obj, Item data)
    {
        if (obj is UI_Public.UI_ItemPublicFrame)
        {
            var item = obj as UI_Public.UI_ItemPublicFrame;
            if (data == null)
            {
                // Null data resets the controller to page 0 and returns before any magic lookup.
                item.m_magicCtrl.selectedIndex = 0;
                return;
            }
            List<ConfigMagicVO> magic;
            if (EquipMagicUtils.TryGetMagic(data, out magic) && magic.Count > 0)
            {
                // The first icon is set before the count check, so both page 1 and page 2 show it.
                // Both icons come from the UI_LanguageResources package.
                item.m_equipMagic.url = GetLoaderUrl("UI_LanguageResources", magic[0].IconDisplay);
                if (magic.Count > 1)
                {
                    item.m_magicCtrl.selectedIndex = 2;
                    item.m_equipMagic1.url = GetLoaderUrl("UI_LanguageResources", magic[1].IconDisplay);
                }
                else
                {
                    item.m_magicCtrl.selectedIndex = 1;
                }
            }
            else
            {
                item.m_magicCtrl.selectedIndex = 0;
            }
        }
    }

    /// <summary>
    /// Resets the absorb controller to page 0. For item type 48 with at least two upgrade-material
    /// entries, it then picks page 2 when the second entry reaches
    /// ConfigAllControlVO.mythologyEquipRankUpNum and page 1 when it is below. data must be
    /// non-null, since its fields are read whenever the object is a frame.
    /// </summary>
    public static void TryShowAbsorbArtifact(GObject obj, Item data)
    {
        if (obj is UI_Public.UI_ItemPublicFrame)
        {
            var item = obj as UI_Public.UI_ItemPublicFrame;
            item.m_absorbCon.selectedIndex = 0;
            if (data.ItemType == 48 && data.UpgradeMaterials.Count > 1)
            {
                if (data.UpgradeMaterials[1] >= ConfigAllControlVO.mythologyEquipRankUpNum)
                {
                    item.m_absorbCon.selectedIndex = 2;
                }
                else
                {
                    item.m_absorbCon.selectedIndex = 1;
                }
            }
        }
    }

    /// <summary>
    /// 设置道具图标
    /// </summary>
    /// <param name="loader"></param>
    /// <param name="iconName"></param>
    public static void ShowItemIcon(GLoader loader, string iconName, IconType iconType = IconType.PropItem)
    {
        // PropItem names are parsed as numbers and routed to the int overload; a failed parse
        // yields 0. PetItem, PetSkill and MagicSkill names are used directly as UI_Public resource
        // names. Other types, PetEuqip included, change nothing in this overload.
        if (iconType == IconType.PropItem)
        {
            int iconNameId = 0;
            int.TryParse(iconName, out iconNameId);
            ShowItemIcon(loader, iconNameId, iconType);
        }
        else if (iconType == IconType.PetItem || iconType == IconType.PetSkill ||iconType == IconType.MagicSkill)
        {
            string url = GetLoaderUrl("UI_Public", iconName);
            loader.url = url;
        }
    }

    /// <summary>
    /// 设置图框
    /// </summary>
    /// <param name="loader"></param>
    /// <param name="quality"></param>
    public static void ShowItemFrame(GLoader loader, int quality, IconType iconType = IconType.PropItem)
    {
        // PropItem uses the item frame set and PetItem uses the pet frame set. A null loader or
        // any other icon type leaves the loader unchanged.
        if (loader == null) return;
        if (iconType == IconType.PropItem)
        {
            loader.url = GetItemQualityURL(quality);
        }
        else if (iconType == IconType.PetItem)
        {
            loader.url = GetPetQualityURL(quality);
        }
    }

    /// <summary>
    /// 属性icon
    /// </summary>
    /// <param name="attrId"></param>
    public static string GetAttrIcon(int attrId)
    {
        // Attribute icons are named attrIcon_<id>. GetBattlePropertyIcon maps each element to its
        // ConfigDefinitionVO id, and maps None or any unknown value to attrIcon_0.
        return GetLoaderUrl("UI_Public", string.Format("attrIcon_{0}", attrId));
    }

    public static string GetBattlePropertyIcon(BattlePropertyType propertyType)
    {
        switch (propertyType)
        {
            case BattlePropertyType.None:
                return GetAttrIcon(0);
            case BattlePropertyType.Earth:
                return GetAttrIcon(ConfigDefinitionVO.earth);
            case BattlePropertyType.Water:
                return GetAttrIcon(ConfigDefinitionVO.water);
            case BattlePropertyType.Wind:
                return GetAttrIcon(ConfigDefinitionVO.wind);
            case BattlePropertyType.Fire:
                return GetAttrIcon(ConfigDefinitionVO.fire);
            default:
                return GetAttrIcon(0);
        }
    }
    /// <summary>
    /// Maps an element to the next one in a fixed cycle, earth → water → fire → wind → earth, and
    /// returns that id. attrName receives the localized text chosen for the input element. Any
    /// other id returns 0 with an empty name.
    /// </summary>
    public static int GetDefAttris(int attrId, out String attrName)
    {
        attrName = "";
        if (attrId == ConfigDefinitionVO.earth)
        {
            attrName = GetStringByLangID(10126, true);
            return ConfigDefinitionVO.water;
        }
        if (attrId == ConfigDefinitionVO.water)
        {
            attrName = GetStringByLangID(10127, true);
            return ConfigDefinitionVO.fire;
        }
        if (attrId == ConfigDefinitionVO.fire)
        {
            attrName = GetStringByLangID(10128, true);
            return ConfigDefinitionVO.wind;
        }
        if (attrId == ConfigDefinitionVO.wind)
        {
            attrName = GetStringByLangID(10125, true);
            return ConfigDefinitionVO.earth;
        }
        return 0;
    }

    /// <summary>
    /// Returns index 0, 1, 2 or 3 for earth, water, fire or wind. Unknown ids also give 0, the same
    /// as earth.
    /// </summary>
    public static int GetNaturalAttrIcon(int attrId)
    {
        if (attrId == ConfigDefinitionVO.earth)
        {
            return 0;
        }
        if (attrId == ConfigDefinitionVO.water)
        {
            return 1;
        }
        if (attrId == ConfigDefinitionVO.fire)
        {
            return 2;
        }
        if (attrId == ConfigDefinitionVO.wind)
        {
            return 3;
        }
        return 0;
    }

    /// <summary>
    /// Unknown ids get the wenhao1 resource instead of an element icon.
    /// </summary>
    public static string GetNaturalAttrIconLanguage(int attrId)
    {
        if (attrId == ConfigDefinitionVO.earth)
        {
            return GetLoaderUrl("UI_LanguageResources", "attribute_tb_001");
        }
        if (attrId == ConfigDefinitionVO.water)
        {
            return GetLoaderUrl("UI_LanguageResources", "attribute_tb_004");
        }
        if (attrId == ConfigDefinitionVO.fire)
        {
            return GetLoaderUrl("UI_LanguageResources", "attribute_tb_003");
        }
        if (attrId == ConfigDefinitionVO.wind)
        {
            return GetLoaderUrl("UI_LanguageResources", "attribute_tb_002");
        }
        return GetLoaderUrl("UI_LanguageResources", "wenhao1");
    }

    /// <summary>
    /// 宠物图显
    /// </summary>
    /// <param name="quality"></param>
    /// <returns></returns>
    public static string GetPetQualityFrame(QualityType quality)
    {
        // Unlike GetItemQualityFrame, Red_High shares the red frame and unknown qualities fall
        // back to PropBox-Grey rather than PropBox-Unopened.
        switch (quality)
        {
            case QualityType.Grey:// 白
                return "PropBox-Grey";
            case QualityType.Blue:// 绿
                return "PropBox-Blue";
            case QualityType.Green:// 蓝
                return "PropBox-Green";
            case QualityType.Purple:// 紫
                return "PropBox-Purple";
            case QualityType.Yellow: // 金
                return "PropBox-Yellow";
            case QualityType.Red: //红
                return "PropBox-Red";
            case QualityType.Red_High: //脸红
                return "PropBox-Red";
            default:// 白
                return "PropBox-Grey";
        }
    }
    public static string GetPetQualityFrame(int quality)
    {
        return GetPetQualityFrame((QualityType)quality);
    }
    /// <summary>
    /// Pet counterpart of GetItemQualityURL; ShowItemFrame uses it for PetItem loaders.
    /// </summary>
    public static string GetPetQualityURL(int quality)
    {
        string qualityName = GetPetQualityFrame(quality);
        return GetLoaderUrl("UI_Public", qualityName);
    }

    /// <summary>
    /// 通过配置读取货币icon
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static string GetCoinUrl(this int id)
    {
        // Returns an empty string when the id has no item config. Otherwise the config's icon
        // number selects icon_N in UI_Public.
        ConfigItemVO itemConfig = ConfigItemMgr.Ins.getVO(id);
        if (itemConfig != null)
        {
            return GetLoaderUrl("UI_Public", string.Format("icon_{0}", itemConfig.icon));
        }
        return "";
    }

    /// <summary>
    /// 通过数量与背包里相同item的数量比较,数量不足变红，数量足够为白
    /// </summary>
    /// <param name="num">数量</param>
    /// <param name="itemId">item的id</param>
    /// <param name="order">true是num大于背包数量，false相反</param>
    /// <param name="isShowGreen">数量足够是否显示自定义绿色</param>
    /// <param name="color">自定义绿色色值"#075B01"</param>
    /// <returns>返回的数据，用于富文本氛围</returns>
    public static string GetNumColor(int num, int itemId, bool order = false, bool isShowGreen = false, string color = "#075B01", bool ischangeColor = true)
    {
        // Compares num with the bag count of itemId. order chooses which number is shown: true
        // shows num, false shows the bag count. The coloring always depends on num > bagNum.
        // Example: num 5, bag 3, order false gives "[color=#FF0000]3[/color]", and the same case
        // with ischangeColor false gives plain "3".
        long bagNum = BagModel.Ins.GetBagItemCount(itemId);
        if (order)
        {
            if (num > bagNum)
            {
                if (ischangeColor) return string.Format("[color=#FF0000]{0}[/color]", ConvertCoinShow(num));
                else return string.Format("{0}", ConvertCoinShow(num));
            }
            else
            {
                // When the amount is sufficient, the custom color tag is used only if isShowGreen
                // is set; otherwise the number comes back without markup.
                if (isShowGreen == true)
                {
                    return string.Format("[color={0}]{1}[/color]", color, ConvertCoinShow(num));
                }
                else
                {
                    return (ConvertCoinShow(num)).ToString();
                }
            }
        }
        else
        {
            if (num > bagNum)
            {
                if (ischangeColor) return string.Format("[color=#FF0000]{0}[/color]", ConvertCoinShow(bagNum));
                else return string.Format("{0}", ConvertCoinShow(bagNum));
            }
            else
            {
                if (isShowGreen == true)
                {
                    return string.Format("[color={0}]{1}[/color]", color, ConvertCoinShow(bagNum));
                }
                else
                {
                    return (ConvertCoinShow(bagNum)).ToString();
                }
            }
        }
    }

    /// <summary>
    /// 数量展示方法带相应的格式化转换
    /// </summary>
    /// <param name="num">传入的数量</param>
    /// <returns>返回的数量字符串</returns>
    public static string ConvertCoinShow(long num)
    {
        // Values below 1,000,000 print as they are. The two thresholds are checked in order, so
        // the M check overrides the K one: 2,500,000 gives "2500K" and 12,345,678 gives "12M".
        // Integer division truncates, and negative values are never abbreviated.
        string newNm = num.ToString();
        if (num >= 1000000)
        {
            newNm = string.Format("{0}K", num / 1000);
        }
        if (num >= 10000000)
        {
            newNm = string.Format("{0}M", num / 1000000);
        }
        return newNm;
    }


    /// <summary>
    /// 装备标志
    /// </summary>
    /// <param name="equipType"> 1攻击类，2防御类，3功能类  </param>
    /// <returns></returns>
    public static string GetEquipSignUrl(int equipType)
    {
        // equipType is inserted verbatim into the resource name equip_sigin_<type>.
        return GetLoaderUrl("UI_Public", string.Format("equip_sigin_{0}", equipType));
    }

    /// <summary>
    /// 创建items
    /// </summary>
    /// <param name="configId"></param>
    /// <param name="count"></param>
    /// <param name="bind"></param>
    /// <returns></returns>
    public static Item CreateItemData(int configId, int count = 1, int bind = 0)
    {
        // UpdateItem fills the new Item from its config id, count and bind value.
        // CreateEquipItemData does the same for EquipItem.
        Item data = new Item();
        data.UpdateItem(configId, count, bind);
        return data;
    }

    /// <summary>
    /// Each inner list is read as [configId, count] or as [configId, count, bind]. Entries of any
    /// other length are skipped without notice, so the result can be shorter than the input.
    /// </summary>
    public static List<Item> CreateRewardItemList(List<List<int>> items)
    {
        var itemList = new List<Item>();
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].Count == 2)
            {
                itemList.Add(CreateItemData(items[i][0], items[i][1]));
            }
            else if (items[i].Count == 3)
            {
                itemList.Add(CreateItemData(items[i][0], items[i][1], items[i][2]));
            }
        }
        return itemList;
    }

    /// <summary>
    /// 创建装备
    /// </summary>
    /// <param name="configId"></param>
    /// <param name="count"></param>
    /// <param name="bind"></param>
    /// <returns></returns>
    public static EquipItem CreateEquipItemData(int configId, int count = 1, int bind = 0)
    {
        EquipItem data = new EquipItem();
        data.UpdateItem(configId, count, bind);
        return data;
    }

    /// <summary>
    /// 创建装备
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static EquipItem CreateEquipItemData(ProtoVO.EquipItemInfo data)
    {
        EquipItem itemdata = new EquipItem();
        itemdata.UpdateEquip(data, 0);
        return itemdata;
    }

    /// <summary>
    /// 创建item
    /// 传入ProtoVO.EquipItemInfo，创建装备数据
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static BagItem CreateBagItemData(object data)
    {
        // Anything that is not an EquipItemInfo, null included, yields an empty BagItem rather
        // than null.
        BagItem itemdata = new BagItem();
        if (data != null && data is ProtoVO.EquipItemInfo)
        {
            itemdata.UpdateEquip(data as ProtoVO.EquipItemInfo, 0);
        }
        return itemdata;
    }

    /// <summary>
    /// ProtoVO.PBPet data
    /// </summary>
    public static PetData CreatePetData(ProtoVO.PBPet data)
    {
        PetData infoData = new PetData();
        infoData.setPetData(data);
        return infoData;
    }

    /// <summary>
    /// 特大道具框中显示icon
    /// </summary>
    /// <param name="ui"></param>
    /// <param name="item"></param>
    /// <param name="numStr"></param>
    public static void SetPublicItem(UI_Public.UI_PublicItem ui, Item item, string numStr = "",bool isShowNumStr=true)
    {
        // Pets take their quality and head icon from the enemy-base config keyed by the item's
        // config id, not from the item config. Other categories clear the icon first and then use
        // the item's own quality and icon.
        var itemFrame = ui.m_item;
        if (item.Category == ConfigCategoryVO.pet)
        {
            var petconfigdata = ConfigEnemyBaseMgr.Ins.getVO(item.ConfigId);
            itemFrame.m_qualityCon.selectedIndex = petconfigdata.petQuality;
            ShowItemIcon(itemFrame.m_itemIcon, petconfigdata.icon_pethead, IconType.PetItem);
        } else
        {
            itemFrame.m_itemIcon.icon = "";
            itemFrame.m_qualityCon.selectedIndex = item.ItemQuality;
            ShowItemIcon(itemFrame.m_itemIcon, item.Icon);
        }
        
        itemFrame.m_bindCtrl.selectedIndex = item.Bind;
        TryShowAbsorbArtifact(itemFrame, item);
        itemFrame.m_artifacLevelCon.selectedIndex = item.GetArtifactLevel;
        // When numStr is empty and isShowNumStr is set, the count is written only if it is
        // positive, so a zero count keeps whatever text was already there. Otherwise numStr is
        // written as given, which clears the label when it is empty and isShowNumStr is false.
        if (string.IsNullOrEmpty(numStr) && isShowNumStr)
        {
            if (item.Count > 0)
            {
                itemFrame.m_num.text = item.Count.ToString();
            }
        }
        else
        {
            itemFrame.m_num.text = numStr;
        }
        // Magic icons are refreshed last, after the bind, absorb and artifact-level controllers.
        TryShowEquipMagicIcon(ui.m_item, item);
    }

    /// <summary>
    /// S显示等级
    /// </summary>
    /// <param name="level">等级</param>
    /// <param name="trans">颜色 0白色</param>
    /// <param name="isShowColor">默认显示过度颜色</param>
    /// <returns></returns>
    public static string GetColorLevelStr(int level, int trans, bool isShowColor = true)
    {
        // trans is clamped to 0–5 so it always indexes one of the six tags. Text 30037 is
        // formatted with trans as {0} and level as {1}, then wrapped in the tag unless isShowColor
        // is false.
        if (trans < 0) trans = 0;
        if (trans > 5) trans = 5;
        string[] str = {
            "[color=#FFFFFF]{0}[/color]",
            "[color=#FCFF1E]{0}[/color]",
            "[color=#1DFF1D]{0}[/color]",
            "[color=#1BFFF2]{0}[/color]",
            "[color=#FF5454]{0}[/color]",
            "[color=#E65FFF]{0}[/color]"
        };
        string data = string.Format(GetStringByLangID(30037), trans, level);
        if (!isShowColor) return data;
        return string.Format(str[trans], data);
    }

    /// <summary>
    /// 根据等级显示转级
    /// </summary>
    /// <param name="totalLevel"></param>
    /// <returns></returns>
    public static string GetColorByLevelStr(int totalLevel, float transLever = 140)
    {
        // trans is the number of whole multiples of transLever in the level. With the default 140,
        // level 300 gives floor(2.14) = 2, and level 900 gives 6, which GetColorLevelStr clamps to
        // 5.
        double trans = System.Math.Floor(totalLevel / transLever);
        return GetColorLevelStr(totalLevel, Convert.ToInt32(trans), true);
    }

    /// <summary>
    /// 显示等级
    /// </summary>
    /// <param name="level">等级</param>
    /// <param name="trans">过度变化</param>
    /// <returns></returns>
    public static string GetColorOnlyLevelStr(int level, int trans)
    {
        // Uses the same clamp and tag table as GetColorLevelStr but shows only the number, without
        // the language template.
        if (trans < 0) trans = 0;
        if (trans > 5) trans = 5;
        string[] str = {
            "[color=#FFFFFF]{0}[/color]",
            "[color=#FCFF1E]{0}[/color]",
            "[color=#1DFF1D]{0}[/color]",
            "[color=#1BFFF2]{0}[/color]",
            "[color=#FF5454]{0}[/color]",
            "[color=#E65FFF]{0}[/color]"
        };
        string data = string.Format("{0}", level);
        return string.Format(str[trans], data);
    }

    public static string GetColorNameStr(string name, int trans)
    {
        // Applies the same clamped tag table to an arbitrary name.
        if (trans < 0) trans = 0;
        if (trans > 5) trans = 5;
        string[] str = {
            "[color=#FFFFFF]{0}[/color]",
            "[color=#FCFF1E]{0}[/color]",
            "[color=#1DFF1D]{0}[/color]",
            "[color=#1BFFF2]{0}[/color]",
            "[color=#FF5454]{0}[/color]",
            "[color=#E65FFF]{0}[/color]"
        };
        return string.Format(str[trans], name);
    }
    /// <summary>
    /// //阵营颜色
    /// </summary>
    /// <param name="name"></param>
    /// <param name="campId"></param>
    /// <param name="trans"></param>
    /// <returns></returns>
    public static string GetTeribeColorNameStr(string name, int campId, int trans)
    {
        string data = "";
        // Logs the name and camp on every call.
        Log.Zero2(string.Format("名字:{0} 阵容:{1}", name, campId));
        // Camp 0 falls back to the clamped quality colors. Camps 1–3 select one of three fixed
        // tags through campId - 1, so campId must be within 0–3.
        if (campId == 0)
            data = GetColorNameStr(name, trans);
        else
        {
            string[] str = {
            "[color=#408cde]{0}[/color]",
            "[color=#7dd72a]{0}[/color]",
            "[color=#E98810]{0}[/color]"
            };
            data = string.Format(str[campId - 1], name);
        }
        return data;
    }
    public static string GetTeribeColorNameStr(string name, int campId, int trans, string serverName)
    {
        string data = "";

        // Same rules as the three-argument overload, without the log. The server name is appended
        // in parentheses only for nonzero camps.
        if (campId == 0)
            data = GetColorNameStr(name, trans);
        else
        {
            string[] str = {
            "[color=#408cde]{0}[/color]",
            "[color=#7dd72a]{0}[/color]",
            "[color=#E98810]{0}[/color]"
            };
            data = string.Format(str[campId - 1], name + "(" + serverName + ")");
        }
        return data;
    }
    /// <summary>
    /// //宠物名称颜色
    /// </summary>
    /// <param name="quality"></param>
    /// <param name="name"></param>
    /// <returns></returns>
    public static string getPetQualityColor(int quality, string name)
    {
        // Quality is clamped to 0–6 to fit the seven tags; qualities 5 and 6 share the same color.
        if (quality < 0) quality = 0;
        if (quality > 6) quality = 6;//红脸品质还暂时叫红板
        string[] str = {
             "[color=#696969]{0}[/color]",
            "[color=#88D236]{0}[/color]",
            "[color=#4FCEE5]{0}[/color]",
            "[color=#E280FF]{0}[/color]",// 紫
            "[color=#FFB73A]{0}[/color]",// 金
            "[color=#FF6969]{0}[/color]",//红
            "[color=#FF6969]{0}[/color]"
        };
        return string.Format(str[quality], name);
    }

    /// <summary>
    /// 精品宠物文字显示
    /// </summary>
    /// <param name="meltQuality"></param>
    /// <returns></returns>
    public static string getPetMeltQualityString(int meltQuality)
    {
        // Melt qualities 0 and 1 share the same text and color. Values outside 0–5 return an empty
        // string.
        switch (meltQuality)
        {
            case 0:
                return string.Format("[color=#4A4A4A]{0}[/color]", GetStringByLangID(397043));
            case 1:
                return string.Format("[color=#4A4A4A]{0}[/color]", GetStringByLangID(397043));
            case 2:
                return string.Format("[color=#2D6A00]{0}[/color]", GetStringByLangID(397044));
            case 3:
                return string.Format("[color=#174FDD]{0}[/color]", GetStringByLangID(397045));
            case 4:
                return string.Format("[color=#BA29BF]{0}[/color]", GetStringByLangID(397046));
            case 5:
                return string.Format("[color=#C13200]{0}[/color]", GetStringByLangID(397047));
        }
        return "";
    }

    /// <summary>
    /// 精品宠物文字显示类型2
    /// </summary>
    /// <param name="meltQuality"></param>
    /// <returns></returns>
    public static string getPetMeltQualityStringTwo(int meltQuality)
    {
        // Variant of getPetMeltQualityString with its own colors and with the text in parentheses.
        // Out-of-range values also return an empty string.
        switch (meltQuality)
        {
            case 0:
                return string.Format("[color=#a8a8a8]({0})[/color]", GetStringByLangID(397043));
            case 1:
                return string.Format("[color=#a8a8a8]({0})[/color]", GetStringByLangID(397043));
            case 2:
                return string.Format("[color=#68d52d]({0})[/color]", GetStringByLangID(397044));
            case 3:
                return string.Format("[color=#48d2ff]({0})[/color]", GetStringByLangID(397045));
            case 4:
                return string.Format("[color=#fe8cff]({0})[/color]", GetStringByLangID(397046));
            case 5:
                return string.Format("[color=#ff4d4d]({0})[/color]", GetStringByLangID(397047));
        }
        return "";
    }
    /// <summary>
    /// 返回宠物天赋品质
    /// </summary>
    /// <param name="quality"></param>
    /// <returns></returns>
    public static String getPetTalentSkillQuality(int quality)
    {
        // Qualities 0–5 map to fixed language ids; anything else returns an empty string.
        switch (quality)
        {
            case 0:
                return GetStringByLangID(73077);
            case 1:
                return GetStringByLangID(72903);
            case 2:
                return GetStringByLangID(72904);
            case 3:
                return GetStringByLangID(72905);
            case 4:
                return GetStringByLangID(72906);
            case 5:
                return GetStringByLangID(72907);
        }
        return "";
    }
    /// <summary>
    /// 物品品质颜色
    /// </summary>
    /// <param name="quality"></param>
    /// <returns></returns>
    public static string GetItemQualityColor(int quality)
    {
        // Quality 1 and every value outside 2–5 return #ffffff.
        switch (quality)
        {
            case 1:
                return "#ffffff";
            case 2:
                return "#27d0db";
            case 3:
                return "#ae65e6";
            case 4:
                return "#ffd800";
            case 5:
                return "#e23030";
            default:
                return "#ffffff";

        }
    }

    /// <summary>
    /// 根据传入id获取名字，并且上品质颜色
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static string getPetQualityColorById(this int id, string num = "")
    {
        // The config is not null-checked, so id must exist in ConfigItemMgr. num is appended to
        // the localized name before coloring, so it takes the same quality color.
        var itemdata = ConfigItemMgr.Ins.getVO(id);
        string name = GetStringByLangID(itemdata.name) + num;
        return getPetQualityColor(itemdata.itemQuality, name);

    }

    /// <summary>
    /// 添加本地长按事件
    /// </summary>
    /// <param name="clickButton"></param>
    /// <param name="once"></param>
    /// <param name="delay"></param>
    /// <param name="interval"></param>
    /// <param name="clickFunction"></param>
    /// <param name="onEndFunction"></param>
    public static LongPressGesture LongPressAdd(GButton clickButton, bool once, float delay, float interval, EventCallback1 clickFunction, EventCallback1 onEndFunction = null)
    {
        // Returns null for a null button. trigger is the hold time before the first action. With
        // once false, onAction repeats every interval seconds while held. onEnd is attached only
        // when given.
        if (clickButton == null) return null;
        var longp = new LongPressGesture(clickButton);
        longp.trigger = delay;
        longp.once = once;
        longp.interval = interval;
        longp.host.data = clickButton.data;
        longp.onAction.Add(clickFunction);
        if (onEndFunction != null)
        {
            longp.onEnd.Add(onEndFunction);
        }
        return longp;
    }

    /// <summary>
    /// 读取item的名字
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static string GetItemName(int id, bool isShowColor = false)
    {

        // Looks in the item config first and falls back to the pet-equipment config; ids found in
        // neither return an empty string. Coloring applies only to item configs, and it uses the
        // pet quality colors.
        var itemdata = ConfigItemMgr.Ins.getVO(id);
        if (itemdata != null)
        {
            if (isShowColor == true)
            {
                return getPetQualityColor(itemdata.itemQuality, GetStringByLangID(itemdata.name));
            }
            return GetStringByLangID(itemdata.name);
        }
        else
        {
            var equip = ConfigPetEquipMgr.Ins.getVO(id);
            if (equip == null)
            {
                return "";
            }
            return GetStringByLangID(equip.name);
        }

    }

    public static string GetItemDes(int id)
    {
        // Same two-table lookup as GetItemName, returning the localized description or an empty
        // string.
        var itemdata = ConfigItemMgr.Ins.getVO(id);
        if (itemdata != null)
        {
            return GetStringByLangID(itemdata.description);
        }
        else
        {
            var equip = ConfigPetEquipMgr.Ins.getVO(id);
            if (equip == null)
            {
                return "";
            }
            return GetStringByLangID(equip.description);
        }

    }

    public static int GetItemIconId(this int id)
    {
        // Same lookup order as GetItemName. An id found in neither table is returned unchanged as
        // its own icon id.
        var itemdata = ConfigItemMgr.Ins.getVO(id);
        if (itemdata != null)
        {
            return itemdata.icon;
        }
        else
        {
            var equip = ConfigPetEquipMgr.Ins.getVO(id);
            if (equip == null)
            {
                return id;
            }
            return equip.icon;
        }
    }

    public static int GetItemType(int id)
    {
        // Only the item config is consulted; unknown ids give type 0.
        var itemdata = ConfigItemMgr.Ins.getVO(id);
        if (itemdata != null)
            return itemdata.type;
        return 0;
    }

    public static int GetItemQualityCon(int id)
    {
        // Same two-table lookup as GetItemName, with 0 for unknown ids.
        var itemdata = ConfigItemMgr.Ins.getVO(id);
        if (itemdata != null)
            return itemdata.itemQuality;
        else
        {
            var equip = ConfigPetEquipMgr.Ins.getVO(id);
            if (equip == null)
            {
                return 0;
            }
            return equip.itemQuality;
        }
    }

    /// <summary>
    /// Tokens that DesStrReplace turns into inline UI_Public icon images when they follow '#'.
    /// </summary>
    private static List<string> ids = new List<string>() { "40000", "40001", "40010", "40020", "40030", "40051", "40070", "40080", "40091", "40092" };
    /// <summary>
    /// 替换道具指令图片
    /// </summary>
    /// <param name="des"></param>
    public static void DesStrReplace(ref string des) {
        for (int i = 0; i < ids.Count; i++)
        {
            if (des.Contains(ids[i]))
            {
                des = des.Replace(String.Format("#{0}", ids[i]), string.Format("<img src='ui://UI_Public/icon_{0}' width='46' height='46'/>", ids[i]));
            }
        }
    }
    /// <summary>
    /// Returning twin of the ref overload. GetStringByLangID calls it on every text it finds.
    /// </summary>
    public static string DesStrReplace(string des)
    {
        for (int i = 0; i < ids.Count; i++)
        {
            if (des.Contains(ids[i]))
            {
                des = des.Replace(String.Format("#{0}", ids[i]), string.Format("<img src='ui://UI_Public/icon_{0}' width='46' height='46'/>", ids[i]));
            }
        }
        return des;
    }

    /// <summary>
    /// 过滤富文本字符串中 <img> 标签的内容
    /// </summary>
    /// <param name="content"></param>
    /// <returns></returns>
    public static string FilterImgSrcContent(string content)
    {
        // When content has no "<img src=", the result is empty. Otherwise everything from the
        // first '>' onward is returned, '>' included: "<img src='a'/>gold" gives ">gold".
        string sr = "";
        if (content.IndexOf("<img src=") != -1) {
            sr = content.Substring(content.IndexOf(">"));
        }
        return sr;
    }


    public static string FormatImgSrcContent(int itemConfigId) 
    {
        // Builds a 34×34 inline icon for the item's config icon, smaller than the 46×46 images
        // DesStrReplace makes. Unknown ids give an empty string.
        ConfigItemVO itemConfig = ConfigItemMgr.Ins.getVO(itemConfigId);
        if (itemConfig != null)
        {          
            return string.Format("<img src='ui://UI_Public/icon_{0}'width='34'height='34'/>", itemConfig.icon);               
        }
        return "";
    }

    public static string setPetEquipIconShow(EquipPetType type)
    {
        // Weapon and any unlisted type share PropsMap0004.
        switch (type)
        {
            case EquipPetType.Weapon:
                return GetLoaderUrl("UI_Public", "PropsMap0004");
            case EquipPetType.Head:
                return GetLoaderUrl("UI_Public", "PropsMap0003");
            case EquipPetType.Jewelry:
                return GetLoaderUrl("UI_Public", "PropsMap0001");
            case EquipPetType.Clothes:
                return GetLoaderUrl("UI_Public", "PropsMap0002");
        }
        return GetLoaderUrl("UI_Public", "PropsMap0004");
    }

    public static string setEquipIconShow(EquipPos type)
    {
        // Equip and any unlisted position share PropsMap0005.
        switch (type)
        {
            case EquipPos.Equip:
                return GetLoaderUrl("UI_Public", "PropsMap0005");
            case EquipPos.Clothes:
                return GetLoaderUrl("UI_Public", "PropsMap0007");
            case EquipPos.Head:
                return GetLoaderUrl("UI_Public", "PropsMap0003");
            case EquipPos.UpJewelry:
                return GetLoaderUrl("UI_Public", "PropsMap0006");
            case EquipPos.DownJewelry:
                return GetLoaderUrl("UI_Public", "PropsMap0008");
        }
        return GetLoaderUrl("UI_Public", "PropsMap0005");
    }

    public static string getEquipPosName(int type)
    {
        // Positions outside the five listed give an empty string.
        switch ((EquipPos)type)
        {
            case EquipPos.Equip:
                return FormatStringByLangID(540001);
            case EquipPos.Clothes:
                return FormatStringByLangID(540002);
            case EquipPos.Head:
                return FormatStringByLangID(540019);
            case EquipPos.UpJewelry:
                return FormatStringByLangID(540003);
            case EquipPos.DownJewelry:
                return FormatStringByLangID(540004);
        }
        return "";
    }

    public static string getEquipCharacterName(int character)
    {
        // 0 gives an empty string, 1 gives text 8201, and every other value gives text 8202.
        if (character == 0)
        {
            return "";
        }
        if (character == 1)
        {
            return FormatStringByLangID(8201);
        }
        return FormatStringByLangID(8202);
    }

    /// <summary>
    /// 点击超链接操作
    /// </summary>
    /// <param name="data"></param>
    public static void ClickLink(EventContext data)
    {
        // Handles FairyGUI link clicks. data.data is the href, which is split on '@'; the first
        // token is parsed as a ClickLinkType, and a non-numeric type becomes 0. Several branches
        // read their payload from the sender's data string instead of the href, also split on '@'.
        GObject txt = data.sender as GObject;
        string linkText = data.data as string;
        if (string.IsNullOrEmpty(linkText))
        {
            return;
        }
        string[] content = linkText.Split('@');
        if (content.Length < 1)
        {
            return;
        }
        int t = 0;
        int.TryParse(content[0], out t);
        ClickLinkType type = (ClickLinkType)t;
        Log.Zero2("@@点击了超链接type=" + type.ToString());
        switch (type)
        {
            case ClickLinkType.CHAT://打开系统聊天框并切换到指定聊天项
                if (content.Length < 2)
                {
                    return;
                }
                int index = 0;
                int.TryParse(content[1], out index);
                // content[1] picks the chat tab; a non-numeric value opens index 0.
                Singleton<WindowManager>.Instance.Open<ChatSystemWindow>(index);
                break;
            case ClickLinkType.GOODS://道具   2018-02-09 11:15:24@GOODS@11010002@{"id":-1,"cId":11010002,"count":15,"bind":0,"step":1,"shopId":0,"shopPrice":"0"}
                if (content.Length < 2)
                {
                    return;
                }
                // The JSON is taken from token 1 of the sender's data and restored into a BagItem
                // to show its tips popup. The href must still have at least two tokens first.
                string[] itemCon = (((System.Object)txt.data).ToString()).Split('@');
                if (itemCon.Length > 1)
                {
                    JsonData jd = JsonMapper.ToObject(itemCon[1]);
                    BagItem bagItem = new BagItem();
                    bagItem.setJsonBagItemData(jd);
                    TipsMgr.Ins.OpenPopup(bagItem.Id, PopupViewType.ItemTips, TipsType.RestsWindowBagItem, txt, bagItem);
                }
                break;
            case ClickLinkType.ITEM://jueji技能tips 2018-02-09 20:41:11@ITEM@11010002@2005@3006
                if (content.Length < 3)
                {
                    return;
                }
                // With four or more tokens, tokens 1, 2 and 3 are passed; with exactly three, 0
                // takes the middle place. int.Parse throws on non-numeric tokens.
                if (content.Length > 3)
                {
                    TipsMgr.Ins.OpenPopup(int.Parse(content[1]), PopupViewType.SkillTips, TipsType.EquipSkill, txt, int.Parse(content[2]), int.Parse(content[3]));
                }
                else
                {
                    TipsMgr.Ins.OpenPopup(int.Parse(content[1]), PopupViewType.SkillTips, TipsType.EquipSkill, txt, 0, int.Parse(content[2]));
                }
                break;
            case ClickLinkType.PET://宠物类型 2018-02-01 10:16:51 @PET@{"cid":3301003,"index":0,"para":{"id":-1,"life":273,"magic":135,"speed":15,"physicalatk":21,"physicaldef":13,"magicatk":9,"magicdef":5,"sleight":0,"life_per":0.31,"magic_per":0.25,"speed_per":0.16,"physicalatk_per":0.23,"physicaldef_per":0.24,"magicatk_per":0.13,"magicdef_per":0.09,"sleight_per":0.15,"skilllist":[{"id":40,"level":1},{"id":508,"level":2}]}}
                if (content.Length < 2)
                {
                    return;
                }
                // Token 1 of the sender's data is read as pet JSON, and the restored pet is shown
                // in a one-element list.
                string[] petC = (((System.Object)txt.data).ToString()).Split('@');
                
                if (petC.Length > 1)
                {
                    JsonData jd = JsonMapper.ToObject(petC[1]);
                    PetData petData = new PetData();
                    petData.setPetData(jd);
                    List<PetData> lisPet = new List<PetData>();
                    lisPet.Add(petData);
                    Singleton<WindowManager>.Instance.Open<PetDetailsPopUpNewWindow>(lisPet);
                }
                break;
            case ClickLinkType.PLAYER://玩家类型

                if (content.Length < 2)
                {
                    return;
                }
                // Player links do nothing on tribe maps. A numeric id equal to the local role id
                // sends no request. Any other id, or a non-numeric token, is sent as a search.
                if (ChiefUtils.CheckIsTribeMap(PlayerModel.Ins.PlayerData.SceneId)) return;

                if (!String.IsNullOrEmpty(content[1]))
                {
                    int id;
                    bool isInt = int.TryParse(content[1], out id);
                    if (isInt)
                    {
                        if (id != PlayerModel.Ins.PlayerData.RoleId)
                            ProxyMgr.Ins.thingProxy.ReqSearchPlayerInfo(content[1], 0);
                    }
                    else
                    {
                        ProxyMgr.Ins.thingProxy.ReqSearchPlayerInfo(content[1], 0);
                    }
                }
                break;
            case ClickLinkType.TASK://子任务

                if (content.Length < 2)
                {
                    return;
                }
                // Task and going ids come from tokens 1 and 2 of the sender's data, the layout
                // MakeTaskLink writes.
                string[] strArr = (((System.Object)txt.data).ToString()).Split('@');
                if (strArr.Length > 2)
                {
                    MainTask task = new MainTask(int.Parse(strArr[1]), int.Parse(strArr[2]));
                    Singleton<WindowManager>.Instance.Open<ChatTipsWindow>(task);
                }
                break;
            case ClickLinkType.VOICE:
                if (content.Length < 2)
                {
                    return;
                }

                // Token 1 is the voice file id that MakeVoiceLink writes; the duration token after
                // it is not read here.
                string voiceFileId = content[1];
                if (string.IsNullOrEmpty(voiceFileId))
                {
                    return;
                }
                
                ChatModel.Ins.PlayVoice(voiceFileId);
                break;
            case ClickLinkType.MapPos://打开地图到指定位置
                //2018-02-09 20:41:11@MapPos@305333@55@71
                if (content.Length < 2)
                {
                    return;
                }
                string[] mapArr = (((System.Object)txt.data).ToString()).Split('@');
                int isN;
                // When a fifth token equals 1 and the merchant model rejects navigation to the
                // point in tokens 1–3, tip 930027 is shown instead of moving. Otherwise four or
                // more tokens start an auto-move with tokens 1, 2 and 3. These are in the same
                // order that AutoMoveNPCPos passes floor id and coordinates.
                if (mapArr.Length > 4 && int.TryParse(mapArr[4], out isN) && isN == 1 && !MysteryMerchantModel.Ins.IsTipsNavigation(int.Parse(mapArr[1]), int.Parse(mapArr[2]), int.Parse(mapArr[3])))
                {
                    TipsMgr.Ins.ShowLanguageTips(930027);
                    return;
                }
                if (mapArr.Length > 3)
                {
                    GameSceneMgr.Ins.AutoMove(int.Parse(mapArr[1]), int.Parse(mapArr[2]), int.Parse(mapArr[3]));
                }
                break;
            case ClickLinkType.FamilyPet:
                if (content.Length < 2)
                {
                    return;
                }
                // Tokens 1 and 2 are the role and pet ids as MakeFamilyPetLink writes them. The
                // feed window opens only for another player's pet.
                string[] family_pet_strArr = (((System.Object)txt.data).ToString()).Split('@');
                if (family_pet_strArr.Length > 2)
                {
                    var roleId = int.Parse(family_pet_strArr[1]);
                    var petId = int.Parse(family_pet_strArr[2]);
                    if (roleId != PlayerModel.Ins.PlayerData.RoleId)
                    {
                        Singleton<WindowManager>.Instance.Open<FamilyPetsFeedWindow>(roleId, petId);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Produces &lt;a href=TYPE@payload@&gt;label&lt;/a&gt;. The trailing '@' leaves an empty last
    /// token after ClickLink splits the href. The label is the pet name in brackets, colored by its
    /// base quality.
    /// </summary>
    public static string MakePetLink(PetData pet)
    {
        if (pet == null)
            return "";
        //2018-02-07 15:07:56@PET@{"cid":3303001,"index":1,"para":{"id":-1,"life":955,"magic":64,"speed":24,"physicalatk":27,"physicaldef":23,"magicatk":19,"magicdef":7,"sleight":10,"life_per":0.14,"magic_per":0.01,"speed_per":0.06,"physicalatk_per":0.03,"physicaldef_per":0.06,"magicatk_per":0.08,"magicdef_per":0.07,"sleight_per":0.12,"skilllist":[{"id":23,"level":47},{"id":8,"level":46},{"id":22,"level":78},{"id":162,"level":31}]}}
        string strdata = PetModel.Ins.SetSendPetData(pet);
        string petName = getPetQualityColor(pet.getEnemyBaseQuality, "[" + pet.Name + "]");
        return "<a href=" + (int)ClickLinkType.PET + "@" + strdata + "@>" + petName + "</a>";
    }

    public static string MakeItemLink(BagItem item, string numColor = "#000000")
    {
        if (item == null)
            return "";
        //2018-02-09 11:15:24@GOODS@11010002@{"id":-1,"cId":11010002,"count":15,"bind":0,"step":1,"shopId":0,"shopPrice":"0"}
        TransferBagItem dataItem = new TransferBagItem();
        // The item is copied into a TransferBagItem and serialized to JSON. ClickLink's GOODS
        // branch reads that form back with JsonMapper into a BagItem.
        dataItem.setData(item);
        string strdata = JsonMapper.ToJson(dataItem);
        // The label is the bracketed name in its quality color, followed by x<count> in numColor.
        string itemName = getPetQualityColor(item.ItemQuality, "[" + item.ItemName + "]") + "[color=" + numColor + "]" + "x" + dataItem.Count.ToString() + "[/color]";
        return "<a href=" + (int)ClickLinkType.GOODS + "@" + strdata + "@>" + itemName + "</a>";
    }

    public static string MakeTaskLink(MainTask task)
    {
        if (task == null)
            return "";
        // Writes TASK@id@goingId@; ClickLink parses both ids with int.Parse.
        return "<a href=" + (int)ClickLinkType.TASK + "@" + task.Id.ToString() + "@" + task.GoingId.ToString() + "@>[" + task.Name + "]</a>";
    }

    public static string MakeVoiceLink(string fileId, int time)
    {
        if (String.IsNullOrEmpty(fileId))
            return "";
        // An empty file id yields no link at all. A valid link has no visible label, only the
        // href.
        return "<a href=" + (int)ClickLinkType.VOICE + "@" + fileId + "@" + time.ToString() + "@></a>";
    }
    
    public static string MakeFamilyPetLink(string content, int playerId, int petId)
    {
        string sourceContent = content;
        // Uses the given content as the label, unlike the other builders, which generate their
        // own.
        return "<a href=" + (int)ClickLinkType.FamilyPet + "@" + playerId.ToString() + "@" + petId.ToString() + "@>"+ sourceContent + "</a>";
    }

    /// <summary>
    /// 解析道具分类
    /// </summary>
    /// <param name="configId"></param>
    /// <returns></returns>
    public static int ParseItemCategory(int configId)
    {
        // The category is the last decimal digit of the id, so 11010002 gives 2. A negative id
        // gives a negative remainder.
        return configId % 10;
    }

    /// <summary>
    /// 设置帮助按钮
    /// </summary>
    /// <param name="id"></param>
    /// <param name="obj"></param>
    public static void SetSignTipsDec(int id, GObject obj)
    {
        // Only GButtons are wired. The id is stored in the button's data and read back by
        // singTipsDecClick.
        if (obj != null && obj is GButton)
        {
            (obj as GButton).data = id;
            obj.onClick.Add(singTipsDecClick);
        }
    }

    private static void singTipsDecClick(EventContext obj)
    {

        // Unboxes data as an int, so replacing the button's data with another type makes this cast
        // throw.
        int id = (int)(obj.sender as GObject).data;
        //2018 - 01 - 24 15:24:29@HELPTIPS@13@133
        //id 133
        TipsMgr.Ins.OpenPopup(id, PopupViewType.HelpTips, TipsType.RoleItem);
    }

    /// <summary>
    /// 自动寻路到NPC位置
    /// </summary>
    /// <param name="npcId"></param>
    public static void AutoMoveNPCPos(int npcId)
    {
        // Auto-pathing is refused while following as a team member. Otherwise the target is the
        // NPC's floor id and its first two borncenter values. An unknown NPC shows tip 520058.
        if (TeamModel.Ins.IsMemberAndFollow())
        {
            TipsMgr.Ins.ShowLanguageTips(520323);//跟随状态下不能自动寻路
            return;
        }
        ConfigNpcVO npcdata = ConfigNpcMgr.Ins.getVO(npcId);
        if (npcdata != null)
        {
            GameSceneMgr.Ins.AutoMove(npcdata.floorid, npcdata.borncenter[0], npcdata.borncenter[1]);
        }
        else
        {
            TipsMgr.Ins.ShowLanguageTips(520058);
        }
    }

    /// <summary>
    /// 事件调起
    /// </summary>
    /// <param name="value"></param>
    public static void SkipEvent(int value,int skipType =1,int diamondShopId=0)
    {
        // skipType 1 opens a window by id and passes diamondShopId only when it is nonzero.
        // skipType 2 paths to the NPC whose id is value. Any other type does nothing.
        if (skipType == 1)
        {
            if (diamondShopId!=0)
            {
                Singleton<WindowManager>.Instance.OpenWindowById(value,diamondShopId);
            }
            else
            {
                Singleton<WindowManager>.Instance.OpenWindowById(value);
            }
            
        }
        else if (skipType == 2)
        {
            AutoMoveNPCPos(value);
        }
    }


    /// <summary>
    /// 扫描返回文本
    /// </summary>
    /// <param name="webCamTexture"></param>
    /// <returns></returns>
    public static string ScanQRCode(UnityEngine.WebCamTexture webCamTexture)
    {
        // Decodes one frame's pixels at the camera texture's current size. When nothing decodes,
        // the fixed text "data is error!" is returned instead of null, so callers must compare
        // against that string.
        BarcodeReader barcodeReader = new BarcodeReader();
        Color32[] dataToDecode = webCamTexture.GetPixels32();
        Result output = barcodeReader.Decode(dataToDecode, webCamTexture.width, webCamTexture.height);
        if (output != null)
        {
            return output.Text;
        }
        return "data is error!";
    }

    /// <summary>
    /// 生成二维码 
    /// </summary>
    /// <param name="str"></param>
    /// <param name="width"></param>
    /// <param name="height"></param>
    /// <returns></returns>
    public static UnityEngine.Texture2D CreatQRCode(string str, int width, int height)
    {
        // The texture size must match what GetColor32 renders, because SetPixels32 needs one color
        // per texel. Apply uploads the pixels so the texture can be displayed.
        UnityEngine.Texture2D texture2D = new UnityEngine.Texture2D(width, height);
        texture2D.SetPixels32(GetColor32(str, width, height));
        texture2D.Apply();
        return texture2D;
    }

    public static Color32[] GetColor32(string str, int width, int height)
    {
        // Produces the pixel array that CreatQRCode copies into its texture, sized by the same
        // width and height.
        QrCodeEncodingOptions options = new QrCodeEncodingOptions();
        options.CharacterSet = "UTF-8"; //设置类型为UTF-8,不加这句的话无法识别中文
        //设置图画的尺寸
        options.Width = width;
        options.Height = height;
        options.Margin = 1;//设置白框
        BarcodeWriter writer = new BarcodeWriter();//声明一个类
        writer.Format = BarcodeFormat.QR_CODE;//设置类型为二维码
        writer.Options = options;//设置BarcodeWriter对象的options属性
        return writer.Write(str);
    }

    public static string GetChiefOccNameById(int chiefID)
    {
        // Positive ids show the configured position name, or text 73112 formatted with the id when
        // there is no config. Zero and negative ids use the ConfigMiscellaneousVO.OrdinaryPlay
        // text.
        if (chiefID>0)
        {
            ConfigChiefWordVO chiefVo = GetChiefCfgByID(chiefID);
            
            if (chiefVo!=null)
            {
                return GetStringByLangID(chiefVo.positionname);
            }
            else
            {
                return FormatStringByLangID(73112,chiefID);
            }
        }
        return GetStringByLangID(ConfigMiscellaneousVO.OrdinaryPlay);
    }

    /// <summary>
    /// 获取职业表格数据
    /// </summary>
    /// <param name="chiefID"></param>
    /// <returns></returns>
    public static ConfigChiefWordVO GetChiefCfgByID(int chiefID)
    {
        ConfigChiefWordVO chiefVo = ConfigChiefWordMgr.Ins.getVO(chiefID);
        return chiefVo;
    }

    /// <summary>
    /// 转换grp标题价格为米元
    /// </summary>
    /// <returns></returns>
    public static void ConvertPayCoin(GTextField textField, string price)
    {

        // The text is replaced with GAME_PAY_COIN plus the price only when IsForeignOrArea returns
        // true; otherwise the field keeps its current text.
        if (SDKManager.Ins.IsForeignOrArea())
        {
            textField.text = GameConfig.GAME_PAY_COIN + price;
        }

    }
    /// <summary>
    /// 转换grp标题价格为米元
    /// </summary>
    /// <returns></returns>
    public static string ConvertPayCoin(string title, string price)
    {
        // Returns title unchanged unless IsForeignOrArea returns true.
        string res = title;
        if (SDKManager.Ins.IsForeignOrArea())
        {
            res = GameConfig.GAME_PAY_COIN + price;
        }
        return res;
    }

    public static string ConvertPayCoin(string title, int id, string ext = "")
    {
        string res = title;
        if (SDKManager.Ins.IsForeignOrArea())
        {
            // The price comes from the pay config by id, with ext appended after it.
            res = GameConfig.GAME_PAY_COIN + ConfigPayMgr.Ins.getPayPriceByDollar(id) + ext;
        }
        return res;
    }

    public static void UpdateBar(GProgressBar bar, long value, long max,string title="", ProgressTitleType type= ProgressTitleType.ValueAndMax)
    {
        if (bar != null)
        {
            // The title child is written after value and max are set, so the given title replaces
            // the text those produced. With the default empty title, the label ends up blank.
            bar.titleType= type;
            bar.value = value;
            bar.max = max;
            var child = bar.GetChild("title");
            if (child != null)
            {
                child.asTextField.text = title;
            }
        }
    }
    /// <summary>
    /// Grows the pool to count entries, shows the first count of them and hides the rest. Missing
    /// entries come from instantiate or new T() and get onCreate once; every shown entry gets
    /// onShow. Example: a pool of 3 with count 5 adds entries 3 and 4 and shows all five; a later
    /// count of 2 shows entries 0–1 and hides 2–4. The pool never shrinks.
    /// </summary>
    public static void GSimpleRecycle<T>(IList<T> pool, int count, Action<int, T> onCreate, Action<int, T> onShow, Func<T> instantiate = null, Action<T, bool> acivityFunc = null) where T : class, new()
    {
        if (acivityFunc == null)
        {
            // The default activity toggles visible on each entry cast to GObject and skips null
            // entries.
            acivityFunc = (obj, active) =>
            {
                if (obj == null) { return; }
                (obj as GObject).visible = active;
            };
        }
        // A negative count acts as 0, which hides every pooled entry.
        count = count >= 0 ? count : 0;
        for (int i = 0; i < count; i++)
        {
            T instance = null;
            if (i > pool.Count - 1)
            {
                if (instantiate != null) { instance = instantiate(); }
                else { instance = new T(); }
                pool.Add(instance);
                if (onCreate != null)
                { onCreate(i, instance); }
            }
            else
            {
                instance = pool[i];
            }
            acivityFunc(instance, true);
            if (onShow != null) { onShow(i, instance); }
        }
        for (int i = count; i < pool.Count; i++)
        {
            acivityFunc(pool[i], false);
        }
    }

    /// <summary>
    /// 获取骑乘模型
    /// </summary>
    /// <param name="aniId"></param>
    /// <param name="rideModelId"></param>
    /// <param name="skinId"></param>
    /// <returns></returns>
    public static int GetAniIdByRideModelId(int aniId, int rideModelId, int skinId)
    {
        // A nonzero skinId wins outright. Otherwise a positive rideModelId asks the mount config
        // for a model, and an answer of 0 keeps aniId.
        int newAniId = aniId;
        if (skinId != 0)
        {
            newAniId = skinId;
        }
        else
        {
            newAniId = aniId;
            if (rideModelId > 0)
            {
                var modelId = ConfigMountMgr.Ins.GetRidePetModel(aniId, rideModelId);
                if (modelId == 0)
                {
                    newAniId = aniId;
                }
                else
                {
                    newAniId = modelId;
                }
            }
        }
        return newAniId;
    }

    // 支持16进制字符串转Color，格式支持：#RGB, RGB, #RGBA, RGBA, #RRGGBB, RRGGBB, #RRGGBBAA, RRGGBBAA
    // 可以去掉#号
    public static Color ParseColor(string hex)
    {
        // Null or empty input always logs and returns white. Other failures also return white but
        // log only in the editor.
        if (string.IsNullOrEmpty(hex))
        {
            Debug.LogError("Color hex string is null or empty");
            return Color.white;
        }

        // 去除可能存在的#号
        hex = hex.TrimStart('#');

        // 根据长度进行处理
        switch (hex.Length)
        {
            // Short forms are expanded by doubling each digit and then parsed by case 8: "#F80"
            // becomes "FF8800FF", giving r 255, g 136, b 0, a 255. Six-digit input gets full alpha
            // "FF" appended.
            case 3: // RGB
                hex = $"{hex[0]}{hex[0]}{hex[1]}{hex[1]}{hex[2]}{hex[2]}FF";
                goto case 8;
            case 4: // RGBA
                hex = $"{hex[0]}{hex[0]}{hex[1]}{hex[1]}{hex[2]}{hex[2]}{hex[3]}{hex[3]}";
                goto case 8;
            case 6: // RRGGBB
                hex += "FF"; // 添加Alpha
                goto case 8;
            case 8: // RRGGBBAA
                if (!uint.TryParse(hex, System.Globalization.NumberStyles.HexNumber, null, out uint value))
                {
                    if (PathUtils.IsEditor)
                        Debug.LogError($"Failed to parse color: {hex}");
                    return Color.white;
                }

                // Bytes are read in RRGGBBAA order and scaled to 0–1 floats, e.g. 0x80 gives
                // 128/255 ≈ 0.502.
                byte r = (byte)((value >> 24) & 0xFF);
                byte g = (byte)((value >> 16) & 0xFF);
                byte b = (byte)((value >> 8) & 0xFF);
                byte a = (byte)(value & 0xFF);

                return new Color(r / 255f, g / 255f, b / 255f, a / 255f);

            default:
                if (PathUtils.IsEditor)
                    Debug.LogError($"Invalid color format: {hex}");
                return Color.white;
        }
    }

    /// <summary>
    /// 将十六进制字符串转换为颜色
    /// </summary>
    /// <param name="hex">格式: "RRGGBBAA" 或 "#RRGGBBAA"</param>
    /// <returns></returns>
    public static Color FromHex(string hex)
    {
        // Accepts every format ParseColor does, not only the eight-digit one.
        return ParseColor(hex);
    }

    /// <summary>
    /// 将32位无符号整数转换为颜色
    /// </summary>
    /// <param name="value">格式: 0xRRGGBBAA</param>
    /// <returns></returns>
    public static Color FromUInt(uint value)
    {
        // Uses the same byte layout as ParseColor's case 8: 0xFF000080 gives r 1, g 0, b 0 and a ≈
        // 0.502.
        byte r = (byte)((value >> 24) & 0xFF);
        byte g = (byte)((value >> 16) & 0xFF);
        byte b = (byte)((value >> 8) & 0xFF);
        byte a = (byte)(value & 0xFF);

        return new Color(r / 255f, g / 255f, b / 255f, a / 255f);
    }

    /// <summary>
    /// 返回时间
    /// </summary>
    /// <param name="endTime"></param>
    /// <param name="ServerTime"></param>
    /// <returns></returns>
    public static string FormatCountdown(int endTime, int ServerTime)
    {
        // 将Unix时间戳转换为DateTimeOffset对象
        DateTimeOffset endDateTimeOffset = DateTimeOffset.FromUnixTimeSeconds(endTime);
        DateTimeOffset nowDateTimeOffset = DateTimeOffset.FromUnixTimeSeconds(ServerTime);
        // The difference between the two Unix-second stamps is the remaining time. It is split
        // into days, hours, minutes and seconds by integer division and remainder.
        TimeSpan timeSpan = endDateTimeOffset - nowDateTimeOffset;

        int totalSeconds = (int)timeSpan.TotalSeconds;
        int days = totalSeconds / (24 * 3600);
        int hours = (totalSeconds % (24 * 3600)) / 3600;
        int minutes = (totalSeconds % 3600) / 60;
        int seconds = totalSeconds % 60;

        StringBuilder sb = new StringBuilder();
        // Only the largest nonzero unit is shown, because each later unit requires every larger
        // one to be zero. For 90,061 s that is days 1, hours 1, minutes 1, seconds 1, so only the
        // day text appears. Text 77187 is always appended, so zero or negative time yields just
        // that suffix.
        if (days > 0)
        {
            sb.Append(string.Format(GetStringByLangID(10048), days));
        }
        if (hours > 0 && days <= 0)
        {
            sb.Append(hours).Append("小").Append(GetStringByLangID(77188));
        }
        if (minutes > 0 && hours <= 0 && days <= 0)
        {
            sb.Append(minutes).Append("分");
        }
        if (seconds > 0 && minutes <= 0 && hours <= 0 && days <= 0)
        {
            sb.Append(seconds).Append("秒");
        }
        sb.Append(GetStringByLangID(77187));
        return sb.ToString();
    }

    /// <summary>
    /// 返回时间
    /// </summary>
    /// <param name="leftTime"></param>
    /// <returns></returns>
    public static string FormatCountdown(int leftTime)
    {
        // Applies the same unit selection as the two-stamp overload directly to a count of
        // seconds. For 150 that is minutes 2 and seconds 30, giving "2分" plus the suffix.
        int totalSeconds = leftTime;
        int days = totalSeconds / (24 * 3600);
        int hours = (totalSeconds % (24 * 3600)) / 3600;
        int minutes = (totalSeconds % 3600) / 60;
        int seconds = totalSeconds % 60;

        StringBuilder sb = new StringBuilder();
        if (days > 0)
        {
            sb.Append(string.Format(GetStringByLangID(10048), days));
        }
        if (hours > 0 && days <= 0)
        {
            sb.Append(hours).Append("小").Append(GetStringByLangID(77188));
        }
        if (minutes > 0 && hours <= 0 && days <= 0)
        {
            sb.Append(minutes).Append("分");
        }
        if (seconds > 0 && minutes <= 0 && hours <= 0 && days <= 0)
        {
            sb.Append(seconds).Append("秒");
        }
        sb.Append(GetStringByLangID(77187));
        return sb.ToString();
    }
}
