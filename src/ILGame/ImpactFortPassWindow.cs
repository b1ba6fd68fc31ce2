/*
 * Shows the state between fortress layers: the Spar amount, the next layer number, the party's
 * fighters with HP and MP, the collected totems, and the next boss's elements, skills and animated
 * model. Show takes an AckImpactFortLayer, and refreshView caches the layer and boss configs and a
 * sorted fighter list. The two virtual lists render from that cached state. Clicking a fighter
 * asks for confirmation and then requests a heal or revive. Exit and close confirm a quit, and the
 * next button requests the next battle; quit and next also close this window.
 */
using System.Collections.Generic;
using System.Text;
using FairyGUI;
using ProtoVO;
using UI_ImpactFort;
using BrinoVex;

namespace ILGame
{
    public class ImpactFortPassWindow : UIBaseViewMode
    {
        private UI_ImpactFortPassWindow window;
        private AckImpactFortLayer m_data;
        /// <summary>
        /// Reused buffer, built first for the element text, then cleared and reused for the skill
        /// list.
        /// </summary>
        StringBuilder attrStr = new StringBuilder();

        private ConfigImpactFortVO m_config;
        private ConfigMissionEnemyVO m_bossConfig;
        private UIModel m_boss;
        /// <summary>
        /// Copy of m_data.Output, sorted for display so the order of the message's own list is left
        /// untouched.
        /// </summary>
        private List<PBImpactFortFight> m_fighterList;

        public override string name => "ImpactFortPassWindow";
        public override string Package => "UI_ImpactFort";
        public override EUILayer UILayer => EUILayer.Top;
        public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

        public override List<string> DependPackageList
        {
            get
            {
                List<string> list = new List<string>();
                list.Add("UI_Public");
                return list;
            }
        }

        public override void Init()
        {
            base.Init();
            window = getUiWindow<UI_ImpactFortPassWindow>();
            window.m_closeBtn.onClick.Add(onClickCloseBtn);
            window.m_exitBtn.onClick.Add(onClickExit);
            window.m_goNextBtn.onClick.Add(onClickNext);
            initView();
        }

        private void initView()
        {
            window.m_battleList.onClickItem.Add(onClickFigther);
            window.m_battleList.itemRenderer = onRenderFigthList;
            window.m_battleList.SetVirtual();
            window.m_buffList.itemRenderer = onRenderBuffList;
            window.m_buffList.SetVirtual();
        }

        /// <summary>
        /// With no arguments the window keeps its previous m_data. setBassData then redraws the
        /// boss from the configs cached by the last refresh, or does nothing if none were ever
        /// loaded.
        /// </summary>
        public override void Show(params object[] data)
        {
            base.Show(data);
            if (data.Length != 0)
            {
                m_data = data[0] as AckImpactFortLayer;
                refreshView();
            }

            setBassData();
        }

        private void refreshView()
        {
            // NextId keys both the layer config and the layer number in the title; MonsterId
            // selects the boss config.
            m_config = HotSingleton<ConfigImpactFortMgr>.Ins.getVO(m_data.NextId);
            m_bossConfig = HotSingleton<ConfigMissionEnemyMgr>.Ins.getVO(m_data.MonsterId);
            window.m_point.title = string.Format("{0}", m_data.Spar);
            window.m_passName.GetTextField().SetVar("value", m_data.NextId.ToString()).FlushVars();

            m_fighterList = new List<PBImpactFortFight>(m_data.Output);
            // Orders the player's own role first, then pets with Status 1, then the rest by Status
            // descending. For example, pets with Status 3, 1 and 2 come out as 1, 3, 2. Any
            // fighter other than the player is looked up as a pet, so its Id must resolve in
            // PetModel.
            m_fighterList.Sort((PBImpactFortFight a, PBImpactFortFight b) =>
            {
                if (a.Id == HotSingleton<PlayerModel>.Ins.PlayerData.RoleId)
                {
                    return -1;
                }

                if (b.Id == HotSingleton<PlayerModel>.Ins.PlayerData.RoleId)
                {
                    return 1;
                }

                PetData atPet = HotSingleton<PetModel>.Ins.getPetData(a.Id);
                PetData btPet = HotSingleton<PetModel>.Ins.getPetData(b.Id);
                if (atPet.Status == 1)
                {
                    return -1;
                }
                if (btPet.Status == 1)
                {
                    return 1;
                }
                return -1 * atPet.Status.CompareTo(btPet.Status);
            });
            window.m_battleList.numItems = m_fighterList.Count;
            window.m_buffList.numItems = m_data.Totems.Count;

            setBassData();
        }

        /// <summary>
        /// Fills the boss panel from m_bossConfig and does nothing while it is null, for example
        /// when MonsterId had no config.
        /// </summary>
        private void setBassData()
        {
            if (m_bossConfig != null)
            {
                window.m_bossName.title = FGUIUtils.GetStringByLangID(m_bossConfig.name);
                attrStr.Clear();
                // Each element with a positive value adds its language string, in the order earth,
                // water, fire, wind. A boss with water and wind gets those two strings
                // concatenated with no separator.
                if (m_bossConfig.earth > 0)
                {
                    attrStr.Append(FGUIUtils.FormatStringByLangID(260012));
                }

                if (m_bossConfig.water > 0)
                {
                    attrStr.Append(FGUIUtils.FormatStringByLangID(260013));
                }

                if (m_bossConfig.fire > 0)
                {
                    attrStr.Append(FGUIUtils.FormatStringByLangID(260014));
                }

                if (m_bossConfig.wind > 0)
                {
                    attrStr.Append(FGUIUtils.FormatStringByLangID(260015));
                }

                window.m_attTex.text = attrStr.ToString();
                attrStr.Clear();
                List<string> strList = new List<string>();
                // Only the first value of each magicSkill entry is used, as a magic ID; IDs with
                // no config are dropped from the list.
                for (int i = 0; i < m_bossConfig.magicSkill.Count; i++)
                {
                    ConfigMagicVO vo = HotSingleton<ConfigMagicMgr>.Ins.getVO(m_bossConfig.magicSkill[i][0]);
                    if (vo != null)
                        strList.Add(FGUIUtils.GetStringByLangID(vo.name));
                }

                // Joins the names with ';' and leaves no trailing separator, so three names A, B,
                // C give "A;B;C".
                for (int i = 0; i < strList.Count; i++)
                {
                    if (i == strList.Count - 1)
                    {
                        attrStr.Append(strList[i]);
                    }
                    else
                    {
                        attrStr.Append(strList[i] + ";");
                    }
                }

                window.m_skillTex.text = attrStr.ToString();
                // The model is created once and then only switched to a new mode on later
                // refreshes.
                if (m_boss == null)
                {
                    m_boss = AddAnimator((uint)m_bossConfig.mode, window.m_model);
                }
                else
                {
                    m_boss.SetAnimation((uint)m_bossConfig.mode, true);
                }
            }
        }

        private void onRenderFigthList(int index, GObject cell)
        {
            // The index guard skips rows beyond the cached fighter list.
            if (m_fighterList.Count > index)
            {
                PBImpactFortFight data = m_fighterList[index];
                UI_FigthItem item = cell as UI_FigthItem;
                // Controller index 1 marks the player's own entry, which draws a head button from
                // player data. Index 0 draws the pet's icon from its EnemyBaseId. m_isDie switches
                // to 1 once Hp is 0 or below.
                item.m_isPlayer.selectedIndex = data.Id == HotSingleton<PlayerModel>.Ins.PlayerData.RoleId ? 1 : 0;
                item.m_isDie.selectedIndex = data.Hp > 0 ? 0 : 1;
                if (item.m_isPlayer.selectedIndex == 1)
                {
                    new HeadButton(item.m_player, HotSingleton<PlayerModel>.Ins.PlayerData);
                }
                else
                {
                    PetData pet = HotSingleton<PetModel>.Ins.getPetData(data.Id);
                    var commonData = new CommonConfigItemData().Creation(0, pet.EnemyBaseId, 0, 0, 0, false);
                    setItemData(item.m_pet, commonData, null);
                }

                item.m_hp.value = data.Hp;
                item.m_hp.max = data.MaxHp;
                item.m_mp.value = data.Mp;
                item.m_mp.max = data.Maxmp;
                // Stored so onClickFigther can read the fighter back from the clicked cell.
                item.data = data;
            }
        }

        private void onRenderBuffList(int index, GObject cell)
        {
            // Totem IDs come straight from m_data.Totems. An ID with no totem config is logged,
            // and the cell keeps whatever it last showed.
            if (m_data.Totems.Count > index)
            {
                int id = m_data.Totems[index];
                ConfigFortTotemVO vo = HotSingleton<ConfigFortTotemMgr>.Ins.getVO(id);
                if (vo != null)
                {
                    (cell as UI_BuffCard).icon = FGUIUtils.GetLoaderUrl(Package, vo.Image);
                    UI_BuffCard item = cell as UI_BuffCard;
                    item.m_quality.selectedIndex = vo.Quality;
                    ConfigBuffVO svo = HotSingleton<ConfigBuffMgr>.Ins.getVO(vo.TotemEffect);
                    item.m_name.text = FGUIUtils.GetStringByLangID(svo.name);
                    item.m_des.text = FGUIUtils.GetStringByLangID(svo.desc);
                }
                else
                {
                    Zero.Log.ZeroError("no find ConfigFortTotemVO config +++++++++++" + id);
                }
            }
        }

        /// <summary>
        /// A living fighter (Hp &gt; 0) gets notice 300005 and the FortRecover control value; a
        /// fighter at 0 HP or below gets 300002 and FortResurgence. On confirm, the request carries
        /// 1 for the player's own role or 2 for any other fighter, plus the fighter Id.
        /// </summary>
        void onClickFigther(EventContext obj)
        {
            PBImpactFortFight fighter = (obj.data as UI_FigthItem).data as PBImpactFortFight;
            bool isPlayer = fighter.Id == HotSingleton<PlayerModel>.Ins.PlayerData.RoleId;
            int warnID = fighter.Hp > 0 ? 300005 : 300002;
            HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(warnID,
                () => { HotSingleton<ProxyMgr>.Ins.dungeonProxy.ReqImpactFortUseSpar(isPlayer ? 1 : 2, fighter.Id); },
                null, fighter.Hp > 0 ? ConfigAllControlVO.FortRecover : ConfigAllControlVO.FortResurgence);
        }

        private void onClickExit()
        {
            // The quit request and the close both run inside the confirm callback of notice
            // 300003.
            HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(300003,
                () =>
                {
                    HotSingleton<ProxyMgr>.Ins.dungeonProxy.ReqImpactFortQuit();
                    Singleton<WindowManager>.Instance.Close<ImpactFortPassWindow>();
                });
        }

        private void onClickNext()
        {
            // This action needs no confirmation: the next battle is requested and the window
            // closed at once.
            HotSingleton<ProxyMgr>.Ins.dungeonProxy.ReqImpactFortBattle();
            Singleton<WindowManager>.Instance.Close<ImpactFortPassWindow>();
        }

        /// <summary>
        /// Same confirm-then-quit flow as onClickExit.
        /// </summary>
        private void onClickCloseBtn()
        {
            HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(300003,
                () =>
                {
                    HotSingleton<ProxyMgr>.Ins.dungeonProxy.ReqImpactFortQuit();
                    Singleton<WindowManager>.Instance.Close<ImpactFortPassWindow>();
                });
        }

        public override void Close()
        {
            base.Close();
        }
    }
}
