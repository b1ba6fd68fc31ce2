/*
 * Maps the battle-record UI package onto typed component classes. BindAll registers each item URL
 * with FairyGUI's object factory. After that, any object FairyGUI builds from that item, whether
 * through CreateInstance or as a nested child, is an instance of the matching class. Each class's
 * ConstructFromXML then stores its controllers and selected children in public fields, so callers
 * reach them by name instead of by index. The outer record window holds the record view, and
 * record items hold rank items, so those casts depend on BindAll having run first.
 */
using FairyGUI;
namespace UI_BattleRecord {
    public class UI_BattleMainRecordWindow : GComponent{

        public Controller m_viewCtrl;
        public GButton m_Bg;
        public GList m_pageBtnList;
        public UI_BattleRecordView m_view;
        public const string URL = "ui://vbz0qj4rnmic6";

        public static UI_BattleMainRecordWindow CreateInstance(){
            // The cast succeeds only if BindAll has already registered this URL; otherwise
            // CreateObject yields a plain GComponent and the cast throws InvalidCastException.
            return (UI_BattleMainRecordWindow)UIPackage.CreateObject("UI_BattleRecord","BattleMainRecordWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml){
            // The base call must come first, because it builds the children and controllers that
            // the index lookups below read.
            base.ConstructFromXML(xml);
            
            m_viewCtrl = this.GetControllerAt(0);
            m_Bg = (GButton)GetChildAt(0);
            m_pageBtnList = (GList)GetChildAt(1);
            // Child 2 is cast to UI_BattleRecordView, which holds only when that view's URL is
            // registered before this window is created.
            m_view = (UI_BattleRecordView)GetChildAt(2);
        }
    }
}
namespace UI_BattleRecord {
    public class UI_BattleRecordBinder {
        /// <summary>
        /// Must run before any CreateInstance in this package and before FairyGUI builds any of
        /// these items as children of another component.
        /// </summary>
        public static void BindAll() {
            UIObjectFactory.SetPackageItemExtension(UI_BattleMainRecordWindow.URL, typeof(UI_BattleRecord.UI_BattleMainRecordWindow));
            UIObjectFactory.SetPackageItemExtension(UI_RecordTitleItem.URL, typeof(UI_BattleRecord.UI_RecordTitleItem));
            UIObjectFactory.SetPackageItemExtension(UI_RecordItem.URL, typeof(UI_BattleRecord.UI_RecordItem));
            UIObjectFactory.SetPackageItemExtension(UI_BattleRecordView.URL, typeof(UI_BattleRecord.UI_BattleRecordView));
            UIObjectFactory.SetPackageItemExtension(UI_RecordRankItem.URL, typeof(UI_BattleRecord.UI_RecordRankItem));
            UIObjectFactory.SetPackageItemExtension(UI_HeadItem.URL, typeof(UI_BattleRecord.UI_HeadItem));
        }
    }
}
namespace UI_BattleRecord {
    public class UI_BattleRecordView : GComponent{

        public Controller m_viewTypeCtrl;
        public Controller m_isNull;
        public Controller m_ctrl_hasTab;
        public Controller m_ctrl_page;
        public GList m_recordList;
        public GList m_recordTitleList;
        public GButton m_playBtn;
        public GButton m_delBtn;
        public GTextField m_title;
        public GTextField m_txtSeason;
        public GLabel m_recordTitle;
        public GList m_teamList1;
        public GTextField m_recordName;
        public GList m_teamList2;
        public GList m_teamList3;
        public GList m_list_opt;
        public const string URL = "ui://vbz0qj4rnmicj";

        public static UI_BattleRecordView CreateInstance(){
            return (UI_BattleRecordView)UIPackage.CreateObject("UI_BattleRecord","BattleRecordView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml){
            base.ConstructFromXML(xml);
            
            m_viewTypeCtrl = this.GetControllerAt(0);
            m_isNull = this.GetControllerAt(1);
            m_ctrl_hasTab = this.GetControllerAt(2);
            m_ctrl_page = this.GetControllerAt(3);
            // Child 0 is not bound, and the gaps after 9, 19 and 24 are children left without
            // fields. Adding or removing a child in the layout shifts these positions and breaks
            // the casts.
            m_recordList = (GList)GetChildAt(1);
            m_recordTitleList = (GList)GetChildAt(2);
            m_playBtn = (GButton)GetChildAt(3);
            m_delBtn = (GButton)GetChildAt(4);
            m_title = (GTextField)GetChildAt(5);
            m_txtSeason = (GTextField)GetChildAt(7);
            m_recordTitle = (GLabel)GetChildAt(9);
            m_teamList1 = (GList)GetChildAt(17);
            m_recordName = (GTextField)GetChildAt(18);
            m_teamList2 = (GList)GetChildAt(19);
            m_teamList3 = (GList)GetChildAt(24);
            m_list_opt = (GList)GetChildAt(31);
        }
    }
}
namespace UI_BattleRecord {
    public class UI_HeadItem : GButton{

        public Controller m_headType;
        public GComponent m_roleHead;
        public GButton m_petHead;
        public const string URL = "ui://vbz0qj4rq0dvl";

        public static UI_HeadItem CreateInstance(){
            return (UI_HeadItem)UIPackage.CreateObject("UI_BattleRecord","HeadItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml){
            base.ConstructFromXML(xml);
            
            // Controller 0 is the only controller exposed, alongside children 0 and 1.
            m_headType = this.GetControllerAt(0);
            m_roleHead = (GComponent)GetChildAt(0);
            m_petHead = (GButton)GetChildAt(1);
        }
    }
}
namespace UI_BattleRecord {
    public class UI_RecordItem : GButton{

        public GTextField m_name1;
        public GTextField m_name1Sever;
        public GTextField m_name2;
        public GTextField m_name2Sever;
        public UI_RecordRankItem m_cnt_rank1;
        public UI_RecordRankItem m_cnt_rank2;
        public const string URL = "ui://vbz0qj4rnmici";

        public static UI_RecordItem CreateInstance(){
            return (UI_RecordItem)UIPackage.CreateObject("UI_BattleRecord","RecordItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml){
            base.ConstructFromXML(xml);
            
            m_name1 = (GTextField)GetChildAt(2);
            m_name1Sever = (GTextField)GetChildAt(3);
            m_name2 = (GTextField)GetChildAt(5);
            m_name2Sever = (GTextField)GetChildAt(6);
            // These two casts rely on BindAll registering UI_RecordRankItem, since the rank items
            // are nested components built from that item URL.
            m_cnt_rank1 = (UI_RecordRankItem)GetChildAt(7);
            m_cnt_rank2 = (UI_RecordRankItem)GetChildAt(8);
        }
    }
}
namespace UI_BattleRecord {
    public class UI_RecordRankItem : GComponent{

        public Controller m_ctrl_bg;
        public Controller m_ctrl_rank;
        public GRichTextField m_txt_rank;
        public const string URL = "ui://vbz0qj4rptks1h";

        public static UI_RecordRankItem CreateInstance(){
            return (UI_RecordRankItem)UIPackage.CreateObject("UI_BattleRecord","RecordRankItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml){
            base.ConstructFromXML(xml);
            
            m_ctrl_bg = this.GetControllerAt(0);
            m_ctrl_rank = this.GetControllerAt(1);
            // m_txt_rank is a rich text field at child 4; children 0 to 3 are not bound.
            m_txt_rank = (GRichTextField)GetChildAt(4);
        }
    }
}
namespace UI_BattleRecord {
    public class UI_RecordTitleItem : GLabel{

        public GTextField m_value;
        public const string URL = "ui://vbz0qj4rnmich";

        public static UI_RecordTitleItem CreateInstance(){
            return (UI_RecordTitleItem)UIPackage.CreateObject("UI_BattleRecord","RecordTitleItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml){
            base.ConstructFromXML(xml);
            
            // Only child 1 is exposed; child 0 stays reachable through GetChildAt but has no
            // field.
            m_value = (GTextField)GetChildAt(1);
        }
    }
}
