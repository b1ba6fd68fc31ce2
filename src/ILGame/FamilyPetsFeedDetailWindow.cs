/*
 * Shows family pet feeding records grouped into a yesterday section and a today section, each
 * section led by a header row. Show asks the pet proxy for the records. When the
 * FAMILY_PET_FEED_RECORD ack arrives, RefreshFeedRecords rebuilds feedRecords as one flat list of
 * header and record entries, and the virtual list renders it by index. Rows whose record is
 * flagged MyPet show a feed button, which opens FamilyPetsFeedWindow for that record's player and
 * pet and then closes this window.
 */
using System.Collections.Generic;
using FairyGUI;
using ProtoVO;
using UI_Family;
using BrinoVex;

namespace ILGame
{
    public class FamilyPetsFeedDetailWindow : UIBaseViewMode
    {
        private UI_FamilyPetsFeedDetailWindow window;
        /// <summary>
        /// Flat list that backs the virtual list. Header entries carry no record and have IsLabel
        /// set; the renderer reads them by index.
        /// </summary>
        private List<FeedRecordData> feedRecords = new List<FeedRecordData>();

        public override string name
        {
            get { return "FamilyPetsFeedDetailWindow"; }
        }

        public override string Package
        {
            get { return "UI_Family"; }
        }


        public override EUILiveModel UILiveModel
        {
            get { return EUILiveModel.HideDispose; }
        }


        public override void Init()
        {
            window = this.getUiWindow<UI_FamilyPetsFeedDetailWindow>();
            AddBlackView();
            window.m_list_record_sell.itemRenderer = FeedRecordItemRenderer;
            // A virtual list reuses row objects, so the renderer sets every controller and the
            // button visibility on each call rather than relying on earlier state.
            window.m_list_record_sell.SetVirtual();
            window.m_bg.GetChild("closeButton").onClick.Add(OnClickClose);
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            // 请求家族喂宠记录
            ProxyMgr.Ins.petProxy.ReqFamilyPetFeedRecord();
        }

        public override void AddListener()
        {
            base.AddListener();
            EventDispatcher.AddEventListener<AckFamilyPetFeedRecord>(EventID.FAMILY_PET_FEED_RECORD,
                RefreshFeedRecords);
        }

        public override void RemoveListener()
        {
            base.RemoveListener();
            EventDispatcher.RemoveEventListener<AckFamilyPetFeedRecord>(EventID.FAMILY_PET_FEED_RECORD,
                RefreshFeedRecords);
        }

        private void RefreshFeedRecords(AckFamilyPetFeedRecord pbData)
        {
            // Records are split on their Today flag before the list is built, so each section
            // stays contiguous whatever order the server sends.
            List<FeedRecordData> recordsYesterday = new List<FeedRecordData>();
            List<FeedRecordData> recordsToday = new List<FeedRecordData>();
            // 将返回数据分为昨日记录和今日记录
            for (int i = 0; i < pbData.Records.Count; i++)
            {
                FeedRecordData recordData = new FeedRecordData(pbData.Records[i]);
                if (recordData.Record.Today)
                {
                    recordsToday.Add(recordData);
                }
                else
                {
                    recordsYesterday.Add(recordData);
                }
            }

            // Yesterday comes first, then today, and a section with no records gets no header.
            // Example: 2 yesterday and 3 today records give 7 rows: header, 2 records, header, 3
            // records.
            feedRecords.Clear();
            if (recordsYesterday.Count > 0)
            {
                // Header entries have no record; only the last constructor argument differs
                // between the yesterday and today headers.
                FeedRecordData title1 = new FeedRecordData(null, true, true);
                feedRecords.Add(title1);
                feedRecords.AddRange(recordsYesterday);
            }

            if (recordsToday.Count > 0)
            {
                FeedRecordData title2 = new FeedRecordData(null, true, false);
                feedRecords.Add(title2);
                feedRecords.AddRange(recordsToday);
            }

            window.m_list_record_sell.numItems = feedRecords.Count;
            // Scrolls to the end, where the today section sits when it has records.
            window.m_list_record_sell.scrollPane.ScrollBottom();
        }

        private void FeedRecordItemRenderer(int index, GObject obj)
        {
            UI_CntRecord recordItem = obj as UI_CntRecord;
            FeedRecordData record = feedRecords[index];
            if (record.IsLabel)
            {
                recordItem.m_ctrl_isTab.selectedIndex = 1;
                // m_ctrl_isPass is set to 1 for the yesterday header and to 0 for the today
                // header, so a recycled header row always shows its own section.
                if (record.IsPass)
                {
                    recordItem.m_ctrl_isPass.selectedIndex = 1;
                }
                else
                {
                    recordItem.m_ctrl_isPass.selectedIndex = 0;
                }
            }
            else
            {
                recordItem.m_ctrl_isTab.selectedIndex = 0;
                // The language string depends on MyPet. It is filled with nickname, pet name,
                // attribute name and AttrValue divided by 100, so 250 shows as 2.5.
                int labelId = 0;
                if (record.Record.MyPet)
                {
                    labelId = 72070;
                    recordItem.m_btn_feed.visible = true;
                }
                else
                {
                    labelId = 72071;
                    recordItem.m_btn_feed.visible = false;
                }
                PBFamilyPetFeedRecord pbData = record.Record;
                string str = FGUIUtils.FormatStringByLangID(labelId, pbData.NickName, pbData.PetName, ConfingAttrTranslationMgr.Ins.getAttriName(pbData.AttrId), pbData.AttrValue / 100f);
                recordItem.m_txt_content.text = str;
                // The button keeps the record so OnFeedBackClick can read its player and pet ids.
                recordItem.m_btn_feed.data = record.Record;
                recordItem.m_btn_feed.onClick.Add(OnFeedBackClick);
            }
        }

        private void OnFeedBackClick(EventContext context)
        {
            PBFamilyPetFeedRecord pbData = context.sender.data as PBFamilyPetFeedRecord;
            // Passes PlayerId then PetId, the order in which FamilyPetsFeedWindow.Show reads
            // data[0] and data[1].
            Singleton<WindowManager>.Instance.Open<FamilyPetsFeedWindow>(pbData.PlayerId, pbData.PetId);
            Close();
        }

        private void OnCloseClick()
        {
            Close();
        }

        public override void Close()
        {
            base.Close();
        }
    }
}
