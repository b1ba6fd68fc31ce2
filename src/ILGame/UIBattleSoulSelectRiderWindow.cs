/*
 * Lists battle-soul riders from an id array passed to Show, lets the player highlight one and
 * sends that one with a request button. Each row shows the rider's model, four element values,
 * four combat stats and a nested skill list. Rows and skill icons carry their indexes in data, so
 * the click handlers can look the config up again. _riderItemList keeps the rendered rows in
 * render order for highlighting, and _modelList keeps one model per row index across shows.
 */
using System.Collections.Generic;
using FairyGUI;
using FairyGUI.Utils;
using UI_Pet;
using UI_SoulBattle;
using BrinoVex;


namespace ILGame
{
    public class UIBattleSoulSelectRiderWindow : UIBaseViewMode
    {
        private UI_UIBattleSoulSelectRiderWindow window;
        private int[] _petList;
        private int _configId;
        /// <summary>
        /// A value of -1 means no rider is picked, and the request button then shows a tip instead
        /// of sending.
        /// </summary>
        int _selectIndex = -1;
        /// <summary>
        /// Comes from data[2]; 11 selects one title, and 15 makes the request button close the
        /// window after sending.
        /// </summary>
        private int process = -1;
        int _renderIndex = -1;


        public override string name
        {
            get { return "UIBattleSoulSelectRiderWindow"; }
        }

        public override string Package
        {
            get { return "UI_SoulBattle"; }
        }

        public override System.Collections.Generic.List<string> DependPackageList
        {
            get
            {
                var list = new System.Collections.Generic.List<string>();
                list.Add("UI_Public");
                list.Add("UI_Pet");
                return list;
            }
        }

        public override EUILiveModel UILiveModel
        {
            get { return EUILiveModel.Normal; }
        }

        public override void Init()
        {
            base.Init();
            window = getUiWindow<UI_UIBattleSoulSelectRiderWindow>();
            window.m_list_pet.itemRenderer = _ItemRenderer;
            window.m_closeBtn.onClick.Add(() => { Singleton<WindowManager>.Instance.Close<UIBattleSoulSelectRiderWindow>(); });
            window.m_btn_req.onClick.Add(() =>
            {
                if (_selectIndex == -1)
                {
                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(72006);
                    return;
                }

                // Sends the config id at the picked row, not the row index.
                HotSingleton<ProxyMgr>.Ins.soulProxy.ReqSoulSelect(_petList[_selectIndex]);
                if (process == 15)
                {
                    Singleton<WindowManager>.Instance.Close<UIBattleSoulSelectRiderWindow>();
                }
            });
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            // data must hold the id array, a config id and the process value in that order. A
            // missing entry, or a non-int value in slot 1 or 2, throws.
            _petList = data[0] as int[];
            _configId = (int)data[1];
            process = (int)data[2];
            _selectIndex = -1;
            _renderIndex = -1;
            if (process == 11)
            {
                window.m_title.title = FGUIUtils.GetStringByLangID(73126);
            }
            else
            {
                window.m_title.title = FGUIUtils.GetStringByLangID(73127);
            }

            // Clears the highlight on rows from the previous show before forgetting them. Setting
            // numItems then renders and re-adds the rows in index order.
            foreach (var t in _riderItemList)
            {
                t.GetController("select").selectedIndex = 0;
            }

            _riderItemList.Clear();

            window.m_list_pet.numItems = _petList.Length;


        }

        public override void AddListener()
        {
            base.AddListener();
        }

        public override void RemoveListener()
        {
            base.RemoveListener();
        }

        private void _ItemRenderer(int index, GObject obj)
        {
            var item = obj as UI_ComRiderItem;
            var vo = HotSingleton<ConfigBattleSoulEBMgr>.Ins.getVO(_petList[index]);
            int skin = vo.petSkin;
            // A model is created once per row index and reused on later renders by swapping its
            // skin.
            if (_modelList.Count <= index)
            {
                UIModel r_model = AddAnimator((uint)skin, item.m_model);
                _modelList.Add(r_model);
            }
            else
            {
                _modelList[index].SetAnimation((uint)skin);
            }

            // Sums the second value of every attribute pair. A total of exactly 10 shows the
            // values as they are, and any other total divides each by 10 with integer division.
            // For example, 3,4,2,1 sum to 10 and show unchanged; 30,40,20,10 sum to 100 and show
            // 3,4,2,1; and a value of 25 then shows as 2.
            int ex = 0;
            for (int i = 0; i < vo.attribute.Count; i++)
            {
                ex = ex + vo.attribute[i][1];
            }

            if (ex == 10)
            {
                ex = 1;
            }
            else
            {
                ex = 10;
            }

            // Reads the first four attribute pairs as land, water, fire and wind, in that order.
            item.m_land.text = (vo.attribute[0][1] / ex).ToString();
            item.m_water.text = (vo.attribute[1][1] / ex).ToString();
            item.m_fire.text = (vo.attribute[2][1] / ex).ToString();
            item.m_wind.text =(vo.attribute[3][1] / ex).ToString();

            item.m_atk.text = vo.GetFigDataById(ConfigDefinitionVO.attack).ToString();
            item.m_tgh.text = vo.GetFigDataById(ConfigDefinitionVO.maxHp).ToString();
            item.m_def.text = vo.GetFigDataById(ConfigDefinitionVO.def).ToString();
            item.m_dex.text = vo.GetFigDataById(ConfigDefinitionVO.quick).ToString();

            // The skill renderer reads _renderIndex, so it must be set before numItems fills this
            // row's skill list.
            _renderIndex = index;
            item.m_list_skill.itemRenderer = _ItemRendererSkill;
            item.m_list_skill.numItems = vo.acquiescentSkill.Count;
            // The row index in data lets _OnClickSkillItem match the row to its position in
            // _riderItemList.
            item.data = index;
            item.onClick.Add(_OnClickSkillItem);
            _riderItemList.Add(item);
        }

        private void _OnClickSkillItem(EventContext context)
        {
            int index = (int)context.sender.data;
            _selectIndex = index;
            // Highlights only the row whose position in _riderItemList equals the clicked index,
            // which relies on the rows having been added in index order.
            for (int i = 0; i < _riderItemList.Count; i++)
            {
                if (_selectIndex ==i)
                {
                    _riderItemList[i].GetController("select").selectedIndex = 1;
                }
                else
                {
                    _riderItemList[i].GetController("select").selectedIndex = 0;
                }
            }
        }

        private void _ItemRendererSkill(int index, GObject obj)
        {
            var item = obj as UI_SkillIcon;
            var vo = HotSingleton<ConfigBattleSoulEBMgr>.Ins.getVO(_petList[_renderIndex]);

            // Only indexes below ConfigAllControlVO.petSkillList get an icon and controller page
            // 1; the rest keep their default look.
            if (index < ConfigAllControlVO.petSkillList)
            {
                item.GetController("addSkillCon").selectedIndex = 1;
                item.m_skillIcon.icon = FGUIUtils.GetLoaderUrl("UI_Public", HotSingleton<ConfigPetSkillMgr>.Ins.getVO(vo.acquiescentSkill[index]).icon.ToString());
            }

            // Stores the skill index and the owning row index, which are read back as skillData[0]
            // and skillData[1] on click.
            var data = new System.Collections.Generic.List<int>();
            data.Add(index);
            data.Add(_renderIndex);
            item.data = data;
            item.onClick.Add(skillContentRendererClick);
        }

        private void skillContentRendererClick(EventContext obj)
        {
            var skillData = (System.Collections.Generic.List<int>)obj.sender.data;
            var vo = HotSingleton<ConfigBattleSoulEBMgr>.Ins.getVO(_petList[skillData[1]]);

            // Opens the skill tips popup for that skill id, passing the clicked icon along.
            HotSingleton<TipsMgr>.Ins.OpenPopup(vo.acquiescentSkill[skillData[0]], PopupViewType.SkillTips, TipsType.PetSkill, obj.sender);
        }

        /// <summary>
        /// Cleared on every Show and refilled by the row renderer.
        /// </summary>
        private List<UI_ComRiderItem> _riderItemList = new List<UI_ComRiderItem>();
        /// <summary>
        /// Never cleared, so a model created for a row index is kept for later shows.
        /// </summary>
        private List<UIModel> _modelList = new List<UIModel>();
    }
}
