#!/usr/bin/env python3
"""Writes assets/ui/<Package>.xml (the FairyGUI package descriptions) from the generated UI_ bindings.

Run from anywhere: python3 tools/make_ui_xml.py
Each UI_ class becomes a component (id from its URL, name from CreateInstance), with its controllers,
transitions and children in index order (type from the cast in ConstructFromXML, unbound gaps as graphs).
The screens add what the bindings don't show: controller pages they select (numbers, names, (int)Enum.X),
list items they cast, nested components they cast a child to, children they look up by name (a list's
named items go in a component of its own that extends list), and the packages and objects they create
by name. The small tables below add what the code sets where the script can't follow it.
"""
import glob, hashlib, os, re
from xml.sax.saxutils import quoteattr

ROOT = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
SRC = os.path.join(ROOT, 'src')
KIND = {'GButton': 'button', 'GTextField': 'text', 'GRichTextField': 'richtext', 'GTextInput': 'inputtext',
        'GList': 'list', 'GLoader': 'loader', 'GLoader3D': 'loader3d', 'GImage': 'image', 'GGraph': 'graph',
        'GGroup': 'group', 'GMovieClip': 'movieclip', 'GLabel': 'label', 'GProgressBar': 'progressbar',
        'GSlider': 'slider', 'GComboBox': 'combobox', 'GTree': 'tree', 'GComponent': 'component',
        'GScrollBar': 'scrollbar'}
AS = {'asButton': 'button', 'asTextField': 'text', 'asRichTextField': 'richtext', 'asTextInput': 'inputtext',
      'asList': 'list', 'asLoader': 'loader', 'asLoader3D': 'loader3d', 'asImage': 'image', 'asGraph': 'graph',
      'asGroup': 'group', 'asMovieClip': 'movieclip', 'asLabel': 'label', 'asProgress': 'progressbar',
      'asSlider': 'slider', 'asComboBox': 'combobox', 'asTree': 'tree', 'asCom': 'component'}
COMPS = ('component', 'button', 'label', 'progressbar', 'slider', 'combobox')
BIND = re.compile(r'(?:this\.)?(m_\w+)\s*=\s*\(?\s*(?:\(\s*([\w.]+)\s*\))?\s*\(?\s*(?:this\.)?Get(ChildAt|ControllerAt|TransitionAt)\s*\(\s*(\d+)\s*\)')
CHAIN = r'((?:this\.)?[A-Za-z_]\w*(?:\.m_\w+)+)'
UI_T = r'((?:UI_\w+\.)?UI_\w+)'
# What the code sets where the script can't follow it: controller pages by controller name, list items by
# (class, list), and the children of a label that the code reaches by index.
PAGES = {'enementCon': 4,  # the element slots (earth, water, fire, wind): 0..3 from an index or a type
         'vipLevel': 11, 'ctrl_type': 5,  # VipWindow: the VIP id 1..10; AuctionNewWindow: an AuctionViewType
         ('UI_BagWindow', 'pageCtrl'): 4,  # the bag's four panels, opened by the page that Show is given
         ('UI_EquipSmithingWindow', 'pageCon'): 6,  # smithing's pages: build, upgrade, refine, gems, reset, inherit
         ('UI_FamilyWindow', 'Family'): 5,  # the family window's five tabs
         ('UI_BattleMainRecordWindow', 'viewCtrl'): 7,  # the record window's seven kinds of fight
         ('UI_AutoPointWindow', 'ctrl_use'): 5, ('UI_Decorate', 'ctrl_select'): 3}  # the plan in use: none, the three presets, the custom one
ITEMS = {('UI_UISoulBattleMainWindow', 'list_progress'): 'UI_ComBattleProgress',
         ('UI_UISoulBattleMainWindow', 'list_report'): 'UI_ComTipsItem',
         ('UI_BagWindow', 'pageBtnList'): 'UI_Public.UI_tagButton_01',
         ('UI_cnt_bar_wind', 'list_cell'): 'UI_Public.UI_gemHoleButton',  # the nature bars' pips
         ('UI_TestGMWindow', 'paramList'): 'UI_ParamItem',
         ('UI_NaturalAttrItem', 'attributeValue'): 'UI_NaturalAttr',
         ('UI_WelfareWindow', 'tagButtonList'): 'UI_activityButton',  # the welfare window's tabs, read by index
         ('UI_DungeonWindow', 'pageList'): 'UI_generalButton5', ('UI_DungeonPage1', 'difficultyList'): 'UI_generalButton5',
         ('UI_DungeonPage2', 'pageList'): 'GButton',  # the brave land's stages (treeNodeRender sets their text)
         ('UI_Welfare.UI_CheckInAwardItem', 'awardList'): 'UI_Public.UI_ItemPublicFrame',  # a lambda renderer that setItemData fills
         ('UI_MainCity.UI_ComChatInfo', 'list_chat'): 'UI_ComChatContent',  # MainChatViewNew renders the main city's chat line
         ('UI_Activitys.UI_ComChatInfo', 'list_chat'): 'UI_MainCity.UI_ComChatContent',  # and the parade window's (GuoQingActivityWindow)
         ('UI_ComMainTaskAndTeamNew', 'list_task'): 'UI_TaskItem', ('UI_NpcTaskChatWindow', 'list_btns'): 'GButton',
         ('UI_LevelPageView', 'pageList'): 'GButton', ('UI_PetAttrOpenListView', 'petList'): 'GButton',  # the pets' names (asButton.title)
         ('UI_Award', 'list_reward'): 'UI_Public.UI_ItemPublicFrame', ('UI_Award', 'list_rewardExtra'): 'UI_Public.UI_ItemPublicFrame',
         ('UI_CntGuide1', 'list_guide'): 'GButton', ('UI_QuestionDialogWindow', 'answer'): 'UI_Public.UI_generalButton2',
         ('UI_StoreHouseWindow', 'pageList'): 'UI_Public.UI_SmallPageButton',  # page marks that no code casts
         ('UI_ItemPageView', 'pageList'): 'UI_Public.UI_SmallPageButton',
         ('UI_RoleDetailsView', 'list_btns'): 'UI_ComItemChatButton',  # the card's action buttons (GButton)
         ('UI_ComBtnList', 'list_btns'): 'UI_Public.UI_generalButton'}  # the team member menu (AddItemFromPool().asButton)
ITEMS.update({(c, l): 'UI_Public.UI_littleTagButton' for c, l in [('UI_ShopWindow', 'pageBtnList'), ('UI_RankingView', 'rankingType')]})
ITEMS[('UI_AuctionNewWindow', 'pageBtnList')] = 'UI_BtnTag'
ITEMS[('UI_ShopWindow', 'roleShopGradeSelectListBtn')] = ITEMS[('UI_ShopWindow', 'roleShopAuraSelectListBtn')] = 'UI_Public.UI_littleTagButton_03'
ITEMS.update({('UI_bossHistoryItem', 'awardList'): 'UI_LotteryBox', ('UI_FamilyBossNowBattleNewView', 'bossBoxList'): 'UI_LotteryBox',
              **{('UI_FamilyBossAwardWindow', l): 'UI_BossAwardItem' for l in ['list_rewards', 'list_auction', 'list_prices']}})  # the elite monster's boxes
ITEMS[('UI_TitleView', 'tagList')] = 'UI_Public.UI_littleTagButton'  # the owned / all titles tabs
ITEMS[('UI_guardAttriItem', 'selectAttriList')] = 'UI_guardAttriProgressBar'  # a guardian attribute's stages (lambda renderer)
ITEMS[('UI_Family.UI_CheckInAwardItem', 'awardList')] = 'UI_Public.UI_ItemPublicFrame'  # the family war's awards (setItemData)
ITEMS[('UI_FamilyBossRankRewardCom', 'rewardList')] = 'UI_Public.UI_ItemPublicFrame'  # the boss's rank rewards (AddItemFromPool as UI_ItemPublicFrame)
ITEMS.update({('UI_PracticeView', l): 'UI_Public.UI_ItemPublicFrame' for l in ('upgradeMaterList', 'upgradeMaterListTwo')})  # the practice items (setItemData)
ITEMS[('UI_BagPetSkillLearningWindow', 'skillList')] = 'UI_SkillButton'  # a pet's skill slots
ITEMS[('UI_SevenDayTaskItem', 'rewardList')] = 'UI_Public.UI_PublicItem'  # a seven-day task's rewards (AddItemFromPool)
ITEMS[('UI_PetEquipExchangeOpenInquireView', 'petList')] = 'GButton'  # the pet kinds' names (asButton.title)
ITEMS.update({('UI_RankRewardItem', 'itemList'): 'UI_Public.UI_PublicItem', ('UI_RankLevelRewardItem', 'itemList'): 'UI_Public.UI_PublicItem'})
ITEMS.update({('UI_BrawlPK.UI_RewardRankListItem', 'itemList'): 'UI_RewardRankItem', ('UI_BrawlPK.UI_RewardRankItem', 'rewardList'): 'UI_Public.UI_PublicItem'})  # the brawl's reward rows
ITEMS.update({('UI_PetHandUpWindow', 'handUpPetList'): 'UI_petHandUpBtn', ('UI_LimitActivityPetCultivateView', 'rankList'): 'UI_petFightRankItem',
              ('UI_petRewardItem', 'rewardList'): 'UI_Public.UI_PublicItem'})  # the pet practice's offered pet, ranking, rank rewards
PAGES[('UI_petFightRankItem', 'rankCtr')] = 5  # unranked, 1..3, the rest
ITEMS.update({('UI_LimitActivityGuoQingLotteryView', l): 'GButton' for l in ('elevator1', 'elevator2')})  # scrolled only, drawn by nothing
ITEMS.update({('UI_LuckLotteryPigView', l): i for l, i in [('prizeList1', 'UI_Public.UI_PublicItem'), ('prizeList2', 'UI_Public.UI_PublicItem'),
              ('prizeList3', 'UI_Public.UI_PublicItem'), ('winList', 'UI_WinItem'), ('buyTipsContentList', 'UI_BuyTextItem')]})  # as the lottery tab's
ITEMS.update({('UI_EquipSmithingWindow', 'pageBtnList'): 'GButton', ('UI_EquipSmithingWindow', 'equipTypeList'): 'GButton',
              ('UI_EquipRefineView', 'luckySelectList'): 'GButton', ('UI_EquipArtifactRefineView', 'luckySelectList'): 'GButton', ('UI_EquipArtifactRefineView', 'consumeList'): 'UI_Public.UI_ResourceButton', ('UI_EquipInheritWindow', 'equipTypeList'): 'GButton',
              ('UI_EquipEdgeCultivateWindow', 'equipTypeList'): 'GButton', ('UI_EquipArtifactWindow', 'equipTypeList'): 'GButton',
              ('UI_BattleMainRecordWindow', 'pageBtnList'): 'GButton'})
# Tab lists whose selected item sets a controller of their component (set in the editor), by (class, list).
SELECT = {('UI_ShopWindow', 'pageBtnList'): 'pageCtrl', ('UI_RankingView', 'rankingType'): 'Ranking',
          ('UI_AuctionNewWindow', 'pageBtnList'): 'ctrl_type', ('UI_CarefullySelectWindow', 'list_btns'): 'tagCon', ('UI_TitleView', 'tagList'): 'tagCut',
          ('UI_PetNewWindow', 'pageBtnList'): 'pageCon', ('UI_BagWindow', 'pageBtnList'): 'pageCtrl',
          ('UI_EquipSmithingWindow', 'pageBtnList'): 'pageCon', ('UI_FamilyWindow', 'Button'): 'Family',
          ('UI_QuarterlyGameEventsWindow', 'tagList'): 'tagCon', ('UI_BattleMainRecordWindow', 'pageBtnList'): 'viewCtrl'}
SELECT[('UI_WelfareWindow', 'tagButtonList')], PAGES[('UI_WelfareWindow', 'Welfare')] = 'Welfare', 9  # the welfare tabs, tagButtonClick's cases
PAGES[('UI_OutOfPrintFirstRechargeWindow', 'ctrl_page')] = 5  # OutOfPrintFirstRechargePageType's pages
ITEMS.update({('UI_OutOfPrintFirstRechargeWindow', l): 'UI_FirstRechargeFrame' for l in ('pageList', 'RewardList')})  # rewards (SetReward)
# Buttons whose click selects a page of a controller of their component (set in the editor): (class, button) -> (controller, page).
ITEMS[('UI_MyAuctionuItem', 'expandRecordList')] = 'UI_MyAuctionRecordCom'  # a lot's bids (AddItemFromPool without a url)
ITEMS[('UI_Decorate', 'tabList')] = 'UI_Public.UI_TreeNewItem1'  # the decorate window's skin, aura and model tabs
SELECT[('UI_Decorate', 'tabList')] = 'ctrl_select'
RELATED = {('UI_AutoPointWindow', 'btn%d' % i): ('ctrl_selected', i - 1) for i in range(1, 5)}  # the three presets and the custom plan
# Check buttons (set in the editor) whose click reads .selected, by (class, child).
CHECK = {('UI_ComMyPlane', 'btn_selected')}  # the trade's confirm toggle
CHECK |= {('UI_ChatSettingWindow', 'btn_t_' + n) for n in ('check', 'reject', 'world', 'nearly', 'clan', 'team')}  # the chat settings' toggles
CHECK.add(('UI_ApplicationListView', 'toggle1'))  # the family's auto-join toggle
CHECK |= {('UI_MainCityNewWindow', 'btn_swicth1'), ('UI_MainCityNewWindow', 'btn_swicth2')}  # the main city's menu and activity switches
CHECK |= {(v, 'toggleAni') for v in ('UI_LimitActivityLotteryView', 'UI_LimitActivityLotteryTwoView', 'UI_LimitActivityJuneLotteryWorldBossView', 'UI_LimitActivityJuneLotteryWorldBossLimitView')}  # the wheels' skip-the-spin toggles
# Children cast through a variable that no declaration types (var x = list[i]), by (class, child): their component.
KIDS = {('UI_CntAttriExtraItem', 'item'): 'UI_Public.UI_ItemPublicFrame',  # FamilyPetsRaiseView's attribute icons
        ('UI_WatchPlayerItem', 'PetAvatar'): 'UI_Public.UI_BtnHead'}  # BattleMatchListWindow's heads (HeadButton)
KIDS.update({('UI_GuoQingMaNianCompoundView', 'manianItem%d' % i): 'UI_Public.UI_ItemPublicFrame' for i in range(1, 5)})  # GetChild("manianItem" + n)
KIDS.update({('UI_ComNatureInfoSetting', 'bar_' + e): 'UI_Public.UI_cnt_bar_' + e for e in ('earth', 'water', 'fire', 'wind')})  # UIComNatureInfo reads each bar's GetChildAt(1) list
# FamilyWindow's five tabs (information, boss, assessment, guard, pets) and the boss view's three tags, read by index.
ITEMS.update({('UI_FamilyWindow', 'Button'): 'UI_Public.UI_tagButton_01', ('UI_FamilyBossNewView', 'tagList'): 'GButton',
              ('UI_FamilyInforMationView', 'familyMessage'): 'UI_Information', ('UI_QuarterlyGameEventsWindow', 'tagList'): 'GButton'})  # the family's 8 numbers (FamilyShowType 1..8)
LABELS = {('UI_ItemBagPanel', 'itemDes'): {'title': ('richtext', None)},  # GetChildAt(0): the title
          ('UI_ItemBagPanel', 'list_btn'): {'itemTab': ('button', None), 'equipTab': ('button', None)},  # the battle bag's two tabs
          ('UI_PetSkillNewView', 'titleList'): {'skillTab': ('button', None), 'talentTab': ('button', None)},  # its two tabs
          ('UI_PetNewWindow', 'pageBtnList'): {n: ('button', None) for n in ('attriBtn', 'runeBtn', 'aptitudeBtn', 'skillBtn', 'skinBtn')},
          # a model holder reached as posComps[i].m_partnerModel (AddAnimator: model, touch, ctrl_model)
          ('UI_partnerPosComp', 'partnerModel'): {'model': ('graph', None), 'touch': ('image', None), ('ctrl', 'ctrl_model'): ('component', None)},
          ('UI_CollectionShopNewWindow', 'bg'): {'cnt_resource': ('component', 'ui://h3h6a5f0hrpq1ix')},  # InitResource's bar (UI_ComResourceList)
          # the collection shop's limited-time and points tabs: buttons with a time and its controller (TreeNewItem1)
          ('UI_CollectionShopNewWindow', 'tagButtonList'): {n: ('button', 'ui://h3h6a5f0iowcbnh') for n in ('page2', 'page1')}}
SELECT[('UI_CollectionShopNewWindow', 'tagButtonList')] = 'pageType'
# the artifact's growth bar and attribute bars show their value in their title (titleText)
ITEMS[('UI_EquipArtifactGemInlayView', 'consumeList')] = 'UI_Public.UI_ResourceButton'  # updateMaterialsShow's cost rows
LABELS.update({('UI_EquipArtifactDevelopView', 'developBar'): {'title': ('text', None)}, ('UI_artifactDevelopAttriItem', 'attriPro'): {'title': ('text', None)}})
# Buttons that the code looks up by a name it builds (string.Format), by class: names, their controllers.
FORMED = {'UI_WorldPageView': (['n%d' % i for i in list(range(1, 15)) + list(range(101, 105))], ['isShowOccupy'])}
FORMED['UI_GuoQingActivityWindow'] = (['n%d' % i for i in range(10, 15)], [])  # the parade's five formation slots
# Named children of another component: VillagePageView's manors (n101..n104) are VillageNames that show who holds them.
NAMED = {('UI_WorldPageView', 'n%d' % i): 'UI_VillageName' for i in range(101, 105)}
# The artifact's and the edge's page tabs, unnamed buttons of the editor that select pageCon (identify, refine, develop, gems;
# appraise, upgrade, gems), the pages that the windows' pageConChanged reads.
for cls, tabs in (('UI_EquipArtifactWindow', ['identifyPage', 'refinePage', 'developPage', 'gemPage']),
                  ('UI_EquipEdgeCultivateWindow', ['appraisePage', 'honePage', 'gemPage'])):
    FORMED[cls] = (tabs, [])
    RELATED.update({(cls, t): ('pageCon', i) for i, t in enumerate(tabs)})
    PAGES[(cls, 'pageCon')] = len(tabs)
CALLS = {'PetUtil': 'UI_Public.UI_petNewPropertyItem'}  # lists handed to these classes' methods: their item
# Controllers that the code looks up by name on a component held as a plain GComponent: (class, controller).
CTRLS = {('UI_BattleBtn', 'ctrl_state'), ('UI_BattleSkill', 'ctrl_state')}  # BattleWindow.RefreshRoleBtnState
CTRLS.add(('UI_TreeSubNewItem', 'button'))  # a tree entry's pressed look, which BigWorldMap.OnTreeSubClick sets
# The fighters' head bars that the battle scene builds (GameStone.BattleMgr) and BattleWindow reads by name:
# (package, component) -> (controllers, 'child:kind[:component]', transitions).
BUILT = {('UI_BattleHUD', 'BattleUnitSelect'): ('FightSelectShow orderCtrl', 'n4:text text_StandNumber:text image_FightSelect:graph', ''),
         ('UI_BattleHUD', 'BattleUnitAttrs'): ('', ' '.join('n%d:loader' % i for i in range(10)), ''),
         ('UI_BattleHUD', 'BattleUnitBar'): ('', 'title:text', ''),
         ('UI_BattleHUD', 'BattleUnitHUD'): ('c1 outLineCtrl', 'battleSelect:component:BattleUnitSelect name:text playerHp:progressbar:BattleUnitBar '
                                            'playerMp:progressbar:BattleUnitBar petHp:progressbar enemyHp:progressbar attrIcon1:loader attrIcon2:loader '
                                            'attrObj:component:BattleUnitAttrs listPetStar:list listRidePetStar:list n25:movieclip n26:component', 'anim'),
         ('UI_BattleHUD', 'NpcHpBar'): ('campCtr stateCtr', 'barGroup:group occupationBar:progressbar', '')}  # Thing's tribe flag bar
# Lists that hold items placed in the editor, by (class, list): how many (the nature bars' 10 slots, which
# UIComNatureInfo.UpdateBar reads by index in the component that the bars use).
FILLED = {('UI_GemMessageView', 'gemList'): 10, ('UI_BagPetSkillLearningWindow', 'skillList'): 8, ('UI_cnt_bar_wind', 'list_cell'): 10,
          ('UI_EvaluateWindow', 'list_stars'): 5,  # the rating's five stars
          ('UI_LimitActivityGuoQingLotteryView', 'lotteryAwardList1'): 5, ('UI_LimitActivityGuoQingLotteryView', 'lotteryAwardList2'): 5,  # the lottery's 10 boxes
          ('UI_ArenaRankingWindow', 'rewardBtnList'): 4,  # the arena's four reward buttons
          ('UI_RankRewardItem', 'itemList'): 3, ('UI_RankLevelRewardItem', 'itemList'): 3,  # an arena reward row's item slots
          # the tabs that the shop, ranking and trade-house windows reach by index
          ('UI_ShopWindow', 'pageBtnList'): 8, ('UI_ShopWindow', 'roleShopGradeSelectListBtn'): 4,
          ('UI_ShopWindow', 'roleShopAuraSelectListBtn'): 4, ('UI_RankingView', 'rankingType'): 8,
          ('UI_AuctionNewWindow', 'pageBtnList'): 5, ('UI_WelfareWindow', 'tagButtonList'): 9,  # the welfare window's 9 tabs
          ('UI_DungeonWindow', 'pageList'): 2, ('UI_DungeonPage1', 'difficultyList'): 2,  # the dungeon's pages, the tower's easy and hard
          ('UI_BagWindow', 'pageBtnList'): 4,  # the bag's tabs, red dots by index
          ('UI_DragonTideActivityWindow', 'monsterPageList'): 3,  # the dragon tide's three monster slots a page
          ('UI_EquipSmithingWindow', 'pageBtnList'): 6, ('UI_EquipSmithingWindow', 'equipTypeList'): 5,  # smithing's pages, the 5 kinds
          ('UI_EquipInheritWindow', 'equipTypeList'): 3,  # inherit's three kinds (EquipPos 1..3)
          ('UI_EquipEdgeCultivateWindow', 'equipTypeList'): 5, ('UI_EquipArtifactWindow', 'equipTypeList'): 5,  # edge's and artifact's 5 kinds
          ('UI_CntGuide1', 'list_guide'): 3, ('UI_TitleView', 'tagList'): 2,  # the sprite's buttons 2000..2002
          ('UI_FamilyWindow', 'Button'): 5, ('UI_FamilyBossNewView', 'tagList'): 3, ('UI_FamilyInforMationView', 'familyMessage'): 8,
          ('UI_BattleRecordView', 'recordTitleList'): 3,  # a battle record's time, size and rounds
          ('UI_Decorate', 'tabList'): 3, ('UI_BattleMainRecordWindow', 'pageBtnList'): 7,  # its tabs, three hidden by index
          ('UI_QuarterlyGameEventsWindow', 'tagList'): 6}  # the quarterly window's tabs (tagCon's pages), 1 and 2 hidden by index
ITEMS[('UI_PetExchangeWindow', 'pageList')] = 'UI_tagButton_01'  # the pet exchange's two pages, the second (timed) with its time
FILLED[('UI_PetExchangeWindow', 'pageList')] = 2
FILLED[('UI_BagSpecialPetChoiceWindow', 'list')] = 4  # the special pet's four element sliders, read by child index
KIDS[('UI_petDataCom', 'comNatureInfo')] = 'UI_Public.UI_ComNatureInfo'  # the ranking's pet elements (UINatureInfo)
ITEMS.update({('UI_cnt_bar_' + b, 'list_cell'): 'UI_Public.UI_gemHoleButton' for b in ('earth', 'water', 'fire')})  # its other bars' pips, as wind's
FILLED.update({('UI_cnt_bar_' + b, 'list_cell'): 10 for b in ('earth', 'water', 'fire')})
FILLED[('UI_petDataCom', 'attriList')] = 5  # the ranking's pet: level, hp, attack, defence, speed by index
# DigWindow's wheel: its 20 frames in four lists (top, right, bottom, left), read as UI_ItemPublicFrame
ITEMS.update({('UI_ComItemList', 'item_list_%d' % i): 'UI_Public.UI_ItemPublicFrame' for i in range(1, 5)})
FILLED.update({('UI_ComItemList', 'item_list_%d' % i): n for i, n in zip(range(1, 5), (6, 4, 6, 4))})
# CollectorsActivityWindow's three tabs (tabTypeCon's pages), the award rows' five states (getAwardState 0..4)
FILLED[('UI_CollectorsActivityWindow', 'tagButtonList')] = 3
SELECT[('UI_CollectorsActivityWindow', 'tagButtonList')] = 'tabTypeCon'
ITEMS.update({(c, 'itemList'): 'UI_Public.UI_ItemPublicFrame' for c in ('UI_tskillAwardItem', 'UI_tskillAwardItem1')})  # setItemData
ITEMS[('UI_collectionButton', 'convertList')] = 'UI_Public.UI_ItemPublicFrame'  # the collection's words (setItemData in a lambda that reads an outer index)
SELECT[('UI_WarMakesWindow', 'list_btns')] = 'tageCon'  # its five pass tabs, by the selected child's name
PAGES[('UI_WarMakesWindow', 'tageCon')] = 5
ITEMS[('UI_LimitActivityPrepareBattleView', 'pointList')], FILLED[('UI_LimitActivityPrepareBattleView', 'pointList')] = 'UI_rewardBtns', 4  # the full war's point tiers (ConfigFullWar rows) by child index
# ChatWindow's six tabs (emoji, history, prop, pet, task, horn): the selected index is ctrl_chat's page, read as ChatBtnType
FILLED[('UI_ChatWindow', 'list_btns')] = 6
# the watch list's slots placed in the editor, read by child index (WatchBattleListWindow.RefreshList): 4 detailed, 6 compact
ITEMS[('UI_WatchBattleListWindow', 'normalTypeList')], FILLED[('UI_WatchBattleListWindow', 'normalTypeList')] = 'UI_NormalFigthInfoItem', 4
ITEMS[('UI_WatchBattleListWindow', 'easyTypeList')], FILLED[('UI_WatchBattleListWindow', 'easyTypeList')] = 'UI_EasyFightInfoItem', 6
# ChatSystemWindow's send channel box: Team, Family, Local, Nearby, World, its values the ChatSelectType ids that the All tab reads
FILLED[('UI_TeamSpeak', 'cb_chat')] = 5
VALUES = {('UI_TeamSpeak', 'cb_chat'): '2,3,4,5,6'}
ITEMS[('UI_ChatWindow', 'list_btns')] = 'GButton'
SELECT[('UI_ChatWindow', 'list_btns')] = 'ctrl_chat'
PAGES[('UI_ChatWindow', 'ctrl_chat')] = 6
PAGES.update({('UI_CollectorsActivityWindow', 'tabTypeCon'): 3, ('UI_tskillAwardItem', 'stateCon'): 5, ('UI_tskillAwardItem1', 'stateCon'): 5})
# Children placed in the editor in an order that the code reads by index, by (class, list): MainCityNewWindow's
# InitListBtns gives each button the id base + index, read as MainViewBtnNewType (None: a button no code names).
M = 'UI_MainCityNewWindow'
ORDER = {(M, 'list_mainBtns1'): ['sysSettingButton', 'sysLookButton', 'sysContestButton', 'sysFriendButton',
                                 'sysHandupButton', 'sysBackpackButton'],  # 11 Setting .. 16 Bag
         (M, 'list_mainBtns2'): ['sysComunityButton', 'sysMailButton', 'sysRankButton', 'sysPartherButton',
                                 'sysFamilyButton', 'sysPetButton'],  # 5 Comunity .. 10 Pet
         (M, 'list_leftBtns'): [None, 'WorldBossButton', None],  # 20 Everyday, 21 WorldBoss, 22 Trade
         (M, 'list_topBtns'): [None, 'newHandOdds', 'weeklyCardButton', None, None, 'holidayGiftButton', 'desktopButton',
                               'sidebarButton', None, 'carefullySelectButton', 'OutOfPrintFirstRechargeButton',
                               'NewLimitedTimeGift'],  # 500 .. 511
         (M, 'list_activityBtns'): [None, 'welfare', 'VipButton', None, 'lottery', 'timerActivity', 'btnJune',
                                    'activityDiscountButton', None, 'Treasure', 'monthCard', 'anniversaryButton', None,
                                    'chronicleButton', 'perpetualActivities', None, 'warMakesButton', None],  # 3999 .. 4016
         # ChatSystemWindow's tabs: the list's selected index is the ChatSelectType (0 All .. 8 Mail, 9 Camp)
         ('UI_ChatSystemWindow', 'list_btns'): [None] * 9 + ['campBtn'],
         ('UI_TeamListWindow', 'list_btn_teams'): ['teamBtn', None],  # the team list tab, the invite tab (red dot 801)
         # LimitActivityWindow's tabs: the selected index is its tagCon page, the case of tagButtonClick
         ('UI_LimitActivityWindow', 'tagButton'): ['orbWarMakes', 'resetWarMakes', 'seasonWarMakes', 'greedWarMakes', 'collection',
            'quotaGift', 'levelWarMakes', 'petCultivate', 'petDisPatch', 'captureTheTreasure', 'prepareBattle', 'lottery', 'luckBag',
            'luckBagTwo', 'tiredToCharge', 'sevenLogin', 'quotaNewGift', 'newDiscountShop', 'juneLottery', 'continuousRecharge',
            'limitRegisterTwo', 'gemActivity', 'qixiChallenge', 'qixiExchange', 'qixiBox', 'jinjialocal', 'guoqingChallenge',
            'guoqingExchange', 'guoqingLottery', 'guoqingReviewTroops', 'juneLotteryWorldBoss', 'juneLotteryWorldBossLimit',
            'juneLotteryWorldBossLimit2', 'juneLotteryWorldBossLimit3', 'lotteryCarnival', 'lotteryTwo'],
         ('UI_FirstRechargeView', 'list_btns'): [None, None],  # the first recharge's two tabs, read by index
         ('UI_LuckLotteryWindow', 'tagList'): [None, None]}  # the lottery's two tabs (tagListCon: 0 the lottery, 1 the pig)
ORDER_ITEM = {('UI_TeamListWindow', 'list_btn_teams'): 'UI_littleTagButton_02', ('UI_ChatSystemWindow', 'list_btns'): 'UI_ComItemChatButton',
              ('UI_LimitActivityWindow', 'tagButton'): 'UI_TreeNewItem1', ('UI_FirstRechargeView', 'list_btns'): 'UI_TreeNewItem1',
              ('UI_LuckLotteryWindow', 'tagList'): 'UI_TreeNewItem1'}  # else the main city's button
SELECT[('UI_LimitActivityWindow', 'tagButton')] = 'tagCon'
SELECT[('UI_LuckLotteryWindow', 'tagList')] = 'tagListCon'
# The privilege window's eleven tabs (viewType 0..10; the month cards are the seventh).
FILLED[('UI_PrivilegeActivityWindow', 'list_tag')], SELECT[('UI_PrivilegeActivityWindow', 'list_tag')], PAGES[('UI_PrivilegeActivityWindow', 'viewType')] = 11, 'viewType', 11
# The login's language box (MultilingualType 0 auto, 1 Traditional, 2 English), its pick the page of MultilingualCon.
FILLED[('UI_GameLoginWindow', 'MultilingualButton')] = PAGES[('UI_GameLoginWindow', 'MultilingualCon')] = 3
SELECT[('UI_GameLoginWindow', 'MultilingualButton')] = 'MultilingualCon'
# The practice's role and pet tabs (tagCon 0 role, 1 pet).
ITEMS[('UI_PracticeWindow', 'tagList')], FILLED[('UI_PracticeWindow', 'tagList')], SELECT[('UI_PracticeWindow', 'tagList')] = 'GButton', 2, 'tagCon'
PAGES[('UI_PetTalentSkillLiftQualityWindow', 'liftTyoeCon')] = 3  # lift, top grade, removal
RELATED[('UI_PetNewWindow', 'fightCutButton')] = ('fightTypeCon', 1)  # the pet screen's fight type switch (a check button)
CHECK.add(('UI_PetNewWindow', 'fightCutButton'))
# Children that a controller's page shows (display gears set in the editor), by (class, child): (controller, pages).
DISPLAY = {('UI_NpcTaskChatWindow', 'list_btns'): ('ctrl_page', '2'),  # the NPC's options: page 2, not the talk's pages 0 and 1
           **{('UI_PetNewRanking', n): ('showTypeCon', '1') for n in ('petName', 'level', 'petNewPropertyItemList')},  # a pet's row, not an empty one
           ('UI_SpineGuideWindow', 'cnt_guide2'): ('ctrl_guide', '1'),  # the mascot's hint (SpineGuideEvent)
           ('UI_SpineGuideWindow', 'cnt_guide1'): ('ctrl_guide', '2')}  # its help buttons, once a tap's cx2 clip has played
PAGES[('UI_NpcTaskChatWindow', 'ctrl_page')] = 3  # next, confirm and cancel, the options (m_control in NpcTaskChatWindow)
# The treasure court's five tabs (TreasureCourt's pages; the window opens on the fifth, the third hidden).
ITEMS[('UI_TreasureCourtWindow', 'tagButton')], FILLED[('UI_TreasureCourtWindow', 'tagButton')], SELECT[('UI_TreasureCourtWindow', 'tagButton')] = 'GButton', 5, 'TreasureCourt'
PAGES[('UI_TreasureCourtWindow', 'TreasureCourt')] = 5
CHECK.add(('UI_TreasureCourtRuleView', 'affirmButton'))  # the court's rules agreed (its selected state saved)
BUILT[('UI_TreasureCourt', 'TreasureTreeSubItem')] = ('c0 ctrl_done isPetOrItem', 'icon:loader', '')  # TreeNodeRender's GetChild("icon")
PAGES[('UI_LimitActivityWindow', 'tagCon')] = 36
PAGES[('UI_MonthCardActivityPreviewWindow', 'monthCon')] = 12  # the server month's artwork (Month - 1)
FILLED[('UI_LimitActivityQiXiMysteryBoxView', 'shopList')] = 10  # the QiXi box's ten boxes, placed in the editor
ITEMS[('UI_EntertainmentWindow', 'bigPageList')], FILLED[('UI_EntertainmentWindow', 'bigPageList')] = 'GButton', 3  # PK entertainment's 1V1, 2V2, 5V5 tabs (the PK type - 1)
ITEMS[('UI_EntertainmentWindow', 'list_report')] = 'GLabel'  # PK entertainment's fight reports (a label's text)
# LimitActivitiesWindow's tabs, the selected one activityCtr's page, whose child's name tagButtonClick takes (the weekly card's last)
L = ('UI_LimitActivitiesWindow', 'list_btns')
ORDER[L] = ['SevenDayActivity', 'SevenDayDig', 'firstDeal', 'SevenDayBeginnerActivity', 'beginnerTask', 'beginnerTask1', 'sevenRecharge',
            'sevenDiscountShop', 'levelWarMakes', 'weeklyCardButton']
ORDER_ITEM[L], SELECT[L], PAGES[('UI_LimitActivitiesWindow', 'activityCtr')] = 'UI_tagButton_02', 'activityCtr', 10
# the gold cup's seven tabs (tagCon) and four formats (pvpType), shown and clicked by index
G = 'UI_GlodCupWindow'
ITEMS.update({(G, 'tagList'): 'GButton', (G, 'pvpTypeList'): 'GButton'})
FILLED.update({(G, 'tagList'): 7, (G, 'pvpTypeList'): 4})
SELECT.update({(G, 'tagList'): 'tagCon', (G, 'pvpTypeList'): 'pvpType'})
PAGES.update({(G, 'tagCon'): 7, (G, 'pvpType'): 4})
# the chief fight's own points, one row a source, read by name (ChiefFightMainInfoWindow.UpdateMyPoint)
ORDER[('UI_ChiefFightMyPointRecordCom', 'list')] = ['occ', 'battle', 'npcBattle', 'res', 'doa']
ORDER_ITEM[('UI_ChiefFightMyPointRecordCom', 'list')] = 'UI_ChiefFightMyPointRecordItem'
# its views' lists, drawn by GlodCupWindow's renderers through its view fields
ITEMS.update({('UI_GlodCupApplyView', 'warCommuniqueList'): 'UI_warCommuniqueItem', ('UI_GlodCupRankingView', 'IntegralList'): 'UI_theBraveCopyRankingItem',
              ('UI_GlodCupRankingView', 'thirtyTwoList'): 'UI_glodCupthirtyTwoButton'})
ITEMS.update({('UI_GlodCupRankingView', l): 'UI_scheduleItem' for l in ('sixteenList', 'eightList', 'semiFinalsList', 'finalList', 'threeAndFourList')})
ITEMS.update({('UI_GlodCupGameHistoryChampionView', l): i for l, i in [('champoinItemList', 'UI_champoinItem'), ('champoinItemTwoList', 'UI_champoinTwoItem'),
              ('champoinItemFiveList', 'UI_champoinThreeItem'), ('champoinItemThreeList', 'UI_champoinFourItem')]})
LABELS.update({('UI_VipLevelView', 'vip%d' % i): {'icon': ('loader', None), 'title': ('text', None)} for i in range(1, 11)})
LABELS.update({('UI_SevenDayDigView', m): LABELS[('UI_partnerPosComp', 'partnerModel')] for m in ('modle1', 'modle2')})  # AddAnimator's holders
LABELS[('UI_FirstRechargeView', 'cnt_model')] = LABELS[('UI_partnerPosComp', 'partnerModel')]
# the three camps' buttons, looked up as "camp" + i (SelectEmiratesSupremacyWindow.InitBtnList)
LABELS[('UI_SelectEmiratesSupremacyWindow', 'campCom')] = {'camp%d' % i: ('button', 'ui://5wa6r3o7nl7i1') for i in range(3)}
# the hp and mp pools' rows (HpMpPoolWindow.UpdateView, by index) and the plan page's three nature and three point plans (RoleWindow.RefreshAttrisStrategy)
FILLED.update({('UI_HpMpPoolWindow', 'list_attris'): 2, ('UI_ComAddAttris', 'list_btns1'): 3, ('UI_ComAddAttris', 'list_btns2'): 3})
LABELS[('UI_CntHpMpItem', 'bar')] = {'title': ('text', None)}  # a pool's bar shows the pool in its title (FGUIUtils.UpdateBar)
# Lists whose items the editor placed one of each kind, cast by index: (class, list) -> the items' classes in child order.
PLACED = {('UI_BattleSettingView', 'baseSettingList'): ['UI_PlayerActionSettingItem', 'UI_PetActionSettingItem', 'UI_BloodSettingItem',
                                                        'UI_ReviveSettingItem', 'UI_EnergySettingItem']}  # battleSettingInit: settings 10-18


class Comp:
    def __init__(self, ns, cls, base, pkg=None, name=None, url=None):
        self.ns, self.cls, self.base, self.pkg, self.name, self.url = ns, cls, base.split('.')[-1], pkg, name, url
        self.fields, self.ctrls, self.trans, self.kids, self.pages = {}, {}, {}, {}, {}  # kids: i -> [name, kind, src, item]

    def add_kid(self, name, kind, src=None):
        if name not in [k[0] for k in self.kids.values()]:
            self.kids[max(list(self.kids) + [-1]) + 1] = [name, kind, src, None]


def read(f):
    return open(f, encoding='utf-8-sig').read()


def parse():
    """(namespace, class) -> Comp for every generated UI_ class."""
    comps, parts = {}, {}
    out = set(re.findall(r'<Compile Remove="([^"*]+)"', read(os.path.join(SRC, 'Game.csproj'))))
    for f in sorted(glob.glob(os.path.join(SRC, 'UI_*', '**', '*.cs'), recursive=True)):
        text = read(f)
        m = re.search(r'^namespace\s+(\w+)', text, re.M)
        ns = m.group(1) if m else ''
        for part in re.split(r'(?=\bpublic\s+(?:partial\s+)?class\s)', text):
            m = re.match(r'public\s+(?:partial\s+)?class\s+(\w+)\s*:\s*([\w.]+)', part)
            u = re.search(r'URL\s*=\s*"(ui://\w+)"', part)
            if not m or not u:
                continue
            n = re.search(r'CreateObject\s*\(\s*"(\w+)"\s*,\s*"([^"]+)"', part)
            c = Comp(ns, m.group(1), m.group(2), *(n.groups() if n else (ns, m.group(1)[3:])), url=u.group(1))
            c.fields = dict((b, a.split('.')[-1] if a.startswith('FairyGUI.') else a)
                            for a, b in re.findall(r'public\s+([\w.]+)\s+(m_\w+)\s*;', part))
            for fld, cast, what, i in BIND.findall(part):
                i = int(i)
                if what == 'ControllerAt':
                    c.ctrls[i] = fld[2:]
                elif what == 'TransitionAt':
                    c.trans[i] = fld[2:]
                else:
                    c.kids[i] = [fld[2:], cast or c.fields.get(fld, 'GComponent'), None, None]
            parts.setdefault((ns, c.cls), []).append((os.path.relpath(f, SRC) in out, c))
    for key, cs in parts.items():  # a class in two files (X.cs and X.OtherLayout.cs): the parts that Game.csproj builds
        cs = [c for o, c in cs if not o] or [c for o, c in cs]
        comps[key] = cs[0]
        for c in cs[1:]:
            for a in ('fields', 'ctrls', 'trans', 'kids'):
                for i, v in getattr(c, a).items():
                    getattr(cs[0], a).setdefault(i, v)
    return comps


def split_args(args):
    """A call's arguments, split at the commas outside brackets, each stripped."""
    out, depth, cur = [], 0, ''
    for ch in args:
        depth += ch in '([{<' and 1 or ch in ')]}>' and -1 or 0
        if ch == ',' and depth == 0:
            out.append(cur.strip())
            cur = ''
        else:
            cur += ch
    return out + [cur.strip()] if cur.strip() else out


def param_lookups(texts):
    """Methods that look children, controllers or transitions up by name in a component parameter, directly or
    by handing it on to another such method: name -> {argument index: {(what, name, kind)}}."""
    found, hands = {}, []  # hands: (method, index, callee, callee's index)
    for text in texts:
        for m in re.finditer(r'\b(\w+)\s*\(([^()]*\b(?:GComponent|GObject)\s+\w+[^()]*)\)\s*(?::\s*\w+\s*\([^()]*\)\s*)?\{', text):
            depth, end = 0, m.end() - 1
            for end in range(m.end() - 1, len(text)):
                depth += {'{': 1, '}': -1}.get(text[end], 0)
                if depth == 0:
                    break
            body = text[m.end():end]
            key = (m.group(1), len(split_args(m.group(2))))  # overloads apart by their parameter count
            for i, prm in enumerate(split_args(m.group(2))):
                p = re.fullmatch(r'(?:\w+\s+)?(?:FairyGUI\.)?(?:GComponent|GObject)\s+(\w+)(?:\s*=.*)?', prm)
                if not p:
                    continue
                v = p.group(1)
                for what, name, rest in re.findall(r'\b' + v + r'\s*(?:\.\s*asCom\s*)?\.\s*Get(Child|Controller|Transition)\s*\(\s*"(\w+)"\s*\)([^;]*)', body):
                    kind = 'component'
                    if what == 'Child':
                        a = re.match(r'\s*\.\s*(as\w+)', rest)
                        var = re.search(r'(\w+)\s*=\s*' + v + r'\s*\.\s*GetChild\s*\(\s*"' + name + '"', body)
                        a = a or var and re.search(r'\b' + var.group(1) + r'\s*\.\s*(as\w+)', body)
                        kind = AS.get(a.group(1), 'component') if a else 'component'
                    found.setdefault(key, {}).setdefault(i, set()).add(
                        ({'Child': 'child', 'Controller': 'ctrl', 'Transition': 'trans'}[what], name, kind))
                for t in re.findall(r'\b' + v + r'\s+as\s+' + UI_T + r'|\(\s*' + UI_T + r'\s*\)\s*' + v + r'\b', body):
                    if re.search(r'\b' + v + r'\s+is\s+' + ''.join(t).replace('.', r'\.') + r'\b', body):
                        continue  # a cast after a type test: the method takes other kinds too
                    found.setdefault(key, {}).setdefault(i, set()).add(('as', ''.join(t), None))
                for n, a in re.findall(r'\b' + v + r'\s*\.\s*GetChildAt\s*\(\s*(\d+)\s*\)\s*\.\s*(as\w+)', body):
                    found.setdefault(key, {}).setdefault(i, set()).add(('at', int(n), AS.get(a, 'component')))
                tested = {''.join(t).split('.')[-1] for t in re.findall(r'\b' + v + r'\s+is\s+' + UI_T, body)}
                for callee, args in re.findall(r'\b(\w+)\s*\(([^;{}]*?\b' + v + r'\b[^;{}]*?)\)\s*;', body):
                    for j, a in enumerate(split_args(args)):
                        if a == v:
                            hands.append((key, i, (callee, len(split_args(args))), j, tested))
    for _ in range(4):  # hand-ons a few calls deep
        for fn, i, callee, j, tested in hands:  # a cast that the method tests for first: a guess that a caller's cast overrides
            for got in [{('as', g[1], 'tested') if g[0] == 'as' and g[1].split('.')[-1] in tested else g for g in found.get(callee, {}).get(j, set())}]:
                if got:
                    found.setdefault(fn, {}).setdefault(i, set()).update(got)
    return found


def resolve(comps, ns, t, usings=()):
    """The Comp that a type name names, seen from namespace ns (and a file's usings)."""
    t = t.replace('global::', '')
    if '.' in t:
        return comps.get(tuple(t.split('.')[-2:]))
    hits = [c for k, c in comps.items() if k[1] == t]
    hits.sort(key=lambda c: (c.ns != ns, c.ns not in usings, c.ns != ''))
    return hits[0] if hits and (len(hits) == 1 or hits[0].ns == ns or hits[0].ns in usings) else None


def main():
    comps = parse()
    for c in comps.values():
        for k in c.kids.values():
            sub = resolve(comps, c.ns, k[1]) if k[1].split('.')[-1].startswith('UI_') else None
            k[1], k[2] = (KIND.get(sub.base, 'component'), sub.url) if sub else (KIND.get(k[1].split('.')[-1], 'component'), None)
    byurl = {c.url: c for c in comps.values()}
    lookups = {}  # (comp, child name) -> {name looked up in it: (kind, src)}
    texts = [read(f) for f in glob.glob(os.path.join(SRC, '**', '*.cs'), recursive=True)]
    # Names given as constants of PublicName: their text.
    consts = dict(re.findall(r'\bconst\s+string\s+(\w+)\s*=\s*("\w+")', read(os.path.join(SRC, 'PublicName.cs'))))
    texts = [re.sub(r'\bPublicName\.(\w+)\b', lambda m: consts.get(m.group(1), m.group(0)), t) for t in texts]
    enums = {}  # 'Enum.Member' -> value, for pages selected as (int)Enum.Member
    for name, body in re.findall(r'\benum\s+(\w+)[^{;]*\{([^}]*)\}', '\n'.join(texts)):
        v = -1
        for item in re.sub(r'//[^\n]*|/\*.*?\*/', '', body, flags=re.S).split(','):
            m = re.match(r'\s*(?:\[[^\]]*\]\s*)?(\w+)\s*(?:=\s*(-?\d+))?\s*$', item)
            if not m:
                break
            v = int(m.group(2)) if m.group(2) else v + 1
            enums[name + '.' + m.group(1)] = v
    named = set()  # (pkg, name) of the objects that the code creates by name
    templates = {}  # (class, text child) -> the names that the code fills with SetVar: the text's {name=} parts
    views = {}  # view class -> (namespace, UI_ type that its getUiWindow names, usings)
    for text in texts:
        for cls, t in re.findall(r'\bclass\s+(\w+)\s*:\s*UIViewBase\b(?:(?!\bclass\s).)*?getUiWindow\s*<\s*((?:UI_\w+\.)?UI_\w+)\s*>', text, re.S):
            m = re.search(r'^namespace\s+(\w+)', text, re.M)
            views[cls] = (m.group(1) if m else '', t, re.findall(r'^\s*using\s+(UI_\w+)\s*;', text, re.M))
    params = param_lookups(texts)  # (method name, parameter count) -> {argument index: {(what, name, kind)}}
    pnames = sorted({n for n, _ in params})
    late = []  # x = chain as UI_X;: taken after the other casts, where they leave the child open
    guessed = set()  # ids of the children that a tested cast of a method that they are handed to typed

    def kid(c, fld):
        return next((k for k in c.kids.values() if k[0] == fld[2:]), None)

    def scan(pattern, text):
        return [m.groups('') + (m.start(),) for m in re.finditer(pattern, text)]

    def walk(vars_, chain, usings, at):
        """Comp and last field of var.m_a.m_b at text position at, or None (a name declared more than once in a
        file: the nearest declaration before it that fits, else one after)."""
        parts = chain.replace('this.', '').split('.')
        owners = [x for x in comps.values() if parts[1] in x.fields]
        decls = sorted(vars_.get(parts[0], []), key=lambda d: (d[0] > at, -d[0] if d[0] <= at else d[0]))
        for c in [d[1] for d in decls] or [owners[0] if len(owners) == 1 else None]:
            for p in parts[1:-1]:
                if c is None or p not in c.fields:
                    c = None
                    break
                c = resolve(comps, c.ns, c.fields[p]) or (byurl.get((kid(c, p) or [0, 0, None])[2]))
            if c is not None and parts[-1] in c.fields:
                return c, parts[-1]
        return None

    for text in texts:
        usings = re.findall(r'^\s*using\s+(UI_\w+)\s*;', text, re.M)
        m = re.search(r'^namespace\s+(\w+)', text, re.M)
        ns = m.group(1) if m else ''
        vars_ = {}
        for t, v, at in scan(r'\b((?:UI_\w+\.)?UI_\w+)\s+(\w+)\s*(?=[;=,)])', text) + \
                [(b, a, at) for a, b, at in scan(r'\bvar\s+(\w+)\s*=\s*[^;]*?(?:\bas\s+|\(\s*)((?:UI_\w+\.)?UI_\w+)\b', text)]:
            c = resolve(comps, ns, t, usings)
            if c:
                vars_.setdefault(v, []).append((at, c))
        for v, chain, at in scan(r'\bvar\s+(\w+)\s*=\s*' + CHAIN + r'\s*;', text):  # var item = row.m_child;
            r = walk(vars_, chain, usings, at)
            c = r and resolve(comps, r[0].ns, r[0].fields[r[1]])
            if c:
                vars_.setdefault(v, []).append((at, c))
        for p, n in re.findall(r'(?:CreateObject|Add\w*Layer)\s*\(\s*"(\w+)"\s*,\s*"([^"]+)"', text):
            named.add((p, n))
        pk = re.search(r'\bPackage\s*(?:=>|\{\s*get\s*\{\s*return)\s*[^;]*?(UI_[A-Za-z]+)', text)
        nm = re.search(r'\bstring\s+name\s*(?:=>|\{\s*get\s*\{\s*return)\s*(?:nameof\()?"?(\w+)', text)
        cond = re.search(r'^#if\s+\w+', text, re.M)  # a screen left out of the build by a symbol
        if pk and nm and nm.group(1) != 'GetType' and not (cond and cond.start() < text.find(' class ')):
            named.add((pk.group(1), nm.group(1)))
        for chain, what, v, at in scan(CHAIN + r'\s*\.\s*(selectedIndex|SetSelectedIndex|selectedPage|SetSelectedPage)\s*(?:=|==|!=|\()\s*("\w+"|\d+|\(int\)\s*[\w.]+)', text):
            r = walk(vars_, chain, usings, at)
            v = int(v) if v.isdigit() else enums.get('.'.join(v[5:].strip().split('.')[-2:])) if v[0] == '(' else v.strip('"')
            if r and r[1][2:] in r[0].ctrls.values() and v is not None:
                r[0].pages.setdefault(r[1][2:], set()).add(v)
        for cls, chain, at in scan(r'\b(' + '|'.join(CALLS) + r')\.\w+\s*\(\s*' + CHAIN, text):
            r = walk(vars_, chain, usings, at)
            if r and kid(*r) and kid(*r)[1] == 'list' and kid(*r)[3] is None:
                kid(*r)[3] = resolve(comps, ns, CALLS[cls]).url
        for chain, at in scan(CHAIN + r'(?=\s*\.\s*SetVar\s*\()', text):
            r = walk(vars_, chain, usings, at)
            if r and kid(*r) and kid(*r)[1] in ('text', 'richtext'):
                got = templates.setdefault((r[0].cls, kid(*r)[0]), [])
                got += [n for n in re.findall(r'\bSetVar\s*\(\s*"(\w+)"', text[at:text.find(';', at)]) if n not in got]
        for chain, name, at in scan(CHAIN + r'(?:\s+as\s+(?:FairyGUI\.)?GComponent\s*\))?\s*\.\s*GetController\s*\(\s*"(\w+)"\s*\)', text):
            r = walk(vars_, chain, usings, at)
            if r and kid(*r) and kid(*r)[1] in COMPS:
                lookups.setdefault((r[0], kid(*r)[0]), {}).setdefault(('ctrl', name), ('component', None))
        for chain, fn, at in scan(CHAIN + r'\s*\.\s*itemRenderer\s*=\s*(?:new\s+ListItemRenderer\s*\(\s*)?(?:this\.)?\(?\s*(\w+)', text):
            r = walk(vars_, chain, usings, at)
            # a method, or a lambda written in place: (int index, GObject obj) => { ... }
            body = re.search(r'\b' + fn + r'\s*\(\s*int\s+\w+\s*,\s*(?:FairyGUI\.)?GObject\s+(\w+)\s*\)\s*\{(.{0,600})', text, re.S) \
                if fn != 'int' else re.compile(r'\(\s*int\s+\w+\s*,\s*(?:FairyGUI\.)?GObject\s+(\w+)\s*\)\s*=>\s*\{(.{0,600})', re.S).match(text, at + len(chain) + text[at + len(chain):].index('('))
            cast = body and re.search(r'\(\s*((?:UI_\w+\.)?UI_\w+)\s*\)\s*' + body.group(1) + r'\b|\b' + body.group(1) + r'\s+as\s+((?:UI_\w+\.)?UI_\w+)', body.group(2))
            item = cast and resolve(comps, ns, cast.group(1) or cast.group(2), usings)
            if body and not cast and re.search(r'\bsetItemData\s*\(\s*' + body.group(1) + r'\b', body.group(2)):
                item = resolve(comps, ns, 'UI_ItemPublicFrame')  # what setItemData fills
            if r and item and kid(*r) and kid(*r)[1] == 'list':
                kid(*r)[3] = item.url
        # A list handed to a method of the file that sets its renderer in place and casts the items: those items.
        for fn, prm, body in re.findall(r'\b(\w+)\s*\(\s*(?:FairyGUI\.)?GList\s+(\w+)\s*,[^()]*\)\s*\{(.{0,800})', text, re.S):
            m = re.search(r'\b' + prm + r'\s*\.\s*itemRenderer\s*=\s*\(\s*(?:int\s+)?\w+\s*,\s*(?:(?:FairyGUI\.)?GObject\s+)?(\w+)\s*\)\s*=>', body)
            cast = m and re.search(r'\(\s*' + UI_T + r'\s*\)\s*' + m.group(1) + r'\b|\b' + m.group(1) + r'\s+as\s+' + UI_T, body[m.end():])
            item = cast and resolve(comps, ns, cast.group(1) or cast.group(2), usings)
            for chain, at in scan(r'\b' + fn + r'\s*\(\s*' + CHAIN + r'\s*,', text) if item else []:
                r = walk(vars_, chain, usings, at)
                if r and kid(*r) and kid(*r)[1] == 'list' and kid(*r)[3] is None:
                    kid(*r)[3] = item.url
        # A list's items taken by index and cast (list.GetChildAt(i) as UI_X): its items are UI_X.
        for chain, t, at in scan(CHAIN + r'\s*\.\s*GetChildAt\s*\([^()]*\)\s+as\s+' + UI_T, text):
            r, item = walk(vars_, chain, usings, at), resolve(comps, ns, t, usings)
            if r and item and kid(*r) and kid(*r)[1] == 'list' and kid(*r)[3] is None:
                kid(*r)[3] = item.url
        for var, cast, chain, name, as1, as2, at in scan(r'(?:\b(\w+)\s*=\s*)?(?:\(\s*((?:FairyGUI\.)?G\w+|(?:UI_\w+\.)?UI_\w+)\s*\)\s*)?' + CHAIN + r'(?:\s+as\s+[\w.]+)?\s*\)?\s*(?:\.\s*asCom\s*)?\.\s*GetChild\s*\(\s*"(\w+)"\s*\)(?:\s*\.\s*(as\w+)|\s*\)?\s+as\s+(?:FairyGUI\.)?([\w.]+))?', text):
            r = walk(vars_, chain, usings, at)
            if r and kid(*r) and kid(*r)[1] in COMPS + ('list',):
                later = var and re.search(r'\b' + var + r'\s+as\s+' + UI_T + r'|\(\s*' + UI_T + r'\s*\)\s*' + var + r'\b', text)
                sub = resolve(comps, ns, cast or as2 or (later and (later.group(1) or later.group(2))) or '-', usings)
                got = (KIND.get(sub.base, 'component'), sub.url) if sub else (AS.get(as1) or KIND.get(as2 or cast.split('.')[-1], 'component'), None)
                names = lookups.setdefault((r[0], kid(*r)[0]), {})
                if name not in names or names[name][1] is None and (got[1] or names[name][0] == 'component'):
                    names[name] = got
        for v, name, cast, at in scan(r'\b(\w+)\s*\.\s*GetChild\s*\(\s*"(\w+)"\s*\)\s+as\s+(?:FairyGUI\.)?(G\w+)', text):
            near = sorted((d for d in vars_.get(v, []) if d[0] <= at), key=lambda d: d[0])  # the declaration before it
            if near and near[-1][1]:
                near[-1][1].add_kid(name, KIND.get(cast, 'component'))
        # (x as UI_T).GetChild("name"), cast as (GTextField)(...): a child of UI_T
        for cast, t, name in re.findall(r'(?:\(\s*(?:FairyGUI\.)?(G\w+)\s*\)\s*)?\((?:[^()]|\([^()]*\))*\bas\s+' + UI_T + r'\s*\)\s*\.\s*GetChild\s*\(\s*"(\w+)"\s*\)', text):
            c = resolve(comps, ns, t, usings)
            if c:
                c.add_kid(name, KIND.get(cast, 'component'))
        for v, what, name in re.findall(r'\b(\w+)\s*\.\s*Get(Child|Controller|Transition)\s*\(\s*"(\w+)"\s*\)', text):
            c = (vars_.get(v) or [(0, None)])[-1][1]
            if c and what == 'Child':
                c.add_kid(name, 'component')
            elif c and what == 'Transition':
                if name not in c.trans.values():
                    c.trans[max(list(c.trans) + [-1]) + 1] = name
            elif c and name not in c.ctrls.values():
                c.ctrls[max(list(c.ctrls) + [-1]) + 1] = name
        for chain, n, a, at in scan(CHAIN + r'\s*\.\s*GetChildAt\s*\(\s*(\d+)\s*\)\s*\.\s*(as\w+)', text):
            r = walk(vars_, chain, usings, at)
            if r and kid(*r) and kid(*r)[1] in COMPS and kid(*r)[2] is None:
                lookups.setdefault((r[0], kid(*r)[0]), {}).setdefault(('at', int(n)), (AS.get(a, 'component'), None))
        # Components handed to a method that looks children, controllers or transitions up by name in them: as
        # a chain (x.m_a.m_b) or as a variable got by a name that starts with a prefix (GetChild("player" + i)).
        for fn, args, at in scan(r'\b(' + '|'.join(pnames) + r')\s*\(([^;{}]*?)\)\s*[;)]', text) if params else []:
            for i, a in enumerate(split_args(args)):
                got = params.get((fn, len(split_args(args))), {}).get(i)
                m = got and re.fullmatch(CHAIN, a)
                targets = [walk(vars_, m.group(1), usings, at)] if m else []
                if got and not m and re.fullmatch(r'\w+', a):
                    start = max(0, at - 10000)  # a variable set from a chain before the call: var head = item.m_head;
                    for g in re.finditer(r'\b' + a + r'\s*=\s*' + CHAIN + r'\s*;', text[start:at]):
                        targets.append(walk(vars_, g.group(1), usings, start + g.start()))
                    before = text[:at][-2000:]
                    for n in re.findall(r'\b' + a + r'\s*=\s*[\w.]+\s*\.\s*GetChild\s*\(\s*(\w+)\s*\)', before):
                        pre = re.findall(r'\b' + n + r'\s*=\s*"(\w+)"\s*\+', before)  # a name variable: "player" + index
                        before = before.replace('GetChild(' + n + ')', 'GetChild("%s" + %s)' % (pre[-1], n)) if pre else before
                    g = re.search(r'\b' + a + r'\s*=\s*' + CHAIN + r'\s*\.\s*GetChild\s*\(\s*"(\w+)"\s*\+[^;]*;', before)
                    g = g or re.search(r'\b' + a + r'\s*=\s*(\w+)\s*\.\s*GetChild\s*\(\s*"(\w+)"\s*\+[^;]*;', before)
                    c = g and ((vars_.get(g.group(1)) or [(0, None)])[-1][1] if '.' not in g.group(1) else
                               (lambda r: r and resolve(comps, r[0].ns, r[0].fields[r[1]]))(walk(vars_, g.group(1), usings, at)))
                    for k in (c.kids.values() if c else []):
                        if re.fullmatch(g.group(2) + r'\d+', k[0]):
                            targets.append((c, 'm_' + k[0]))
                for r in targets:
                    for t, how in [(t, how) for w, t, how in got if w == 'as' and r and kid(*r) and kid(*r)[2] is None]:
                        sub = resolve(comps, ns, t, usings)  # the component that the method casts it to
                        if sub and kid(*r)[1] in COMPS and sub is not r[0]:
                            kid(*r)[1], kid(*r)[2] = KIND.get(sub.base, 'component'), sub.url
                            if how:
                                guessed.add(id(kid(*r)))
                    if r and kid(*r) and kid(*r)[1] in COMPS:
                        names = lookups.setdefault((r[0], kid(*r)[0]), {})
                        for what, name, kind in [g for g in got if g[0] != 'as']:
                            key = name if what == 'child' else (what, name)
                            names.setdefault(key, (kind, None))
        late += [(vars_, usings, ns) + m for m in scan(r'=\s*' + CHAIN + r'\s+as\s+((?:UI_\w+\.)?UI_\w+)\s*;', text)]
        # A view handed its component by Init(window.m_x, ...) gets it as the UI_ type that its getUiWindow<UI_T>() names.
        for v, chain, at in scan(r'\b(\w+)\s*\.\s*Init\s*\(\s*' + CHAIN + r'\s*[,)]', text):
            t = re.search(r'\b(\w+)\s+' + v + r'\s*[;=]|\b' + v + r'\s*=\s*new\s+(\w+)\s*\(', text)
            r, sub = walk(vars_, chain, usings, at), t and views.get(t.group(1) or t.group(2))
            sub = sub and resolve(comps, sub[0], sub[1], sub[2])
            if r and kid(*r) and sub and kid(*r)[1] in COMPS and sub is not r[0]:
                kid(*r)[1], kid(*r)[2] = KIND.get(sub.base, 'component'), sub.url
        for chain, t, at in scan(r'[(,]\s*' + CHAIN + r'\s+as\s+((?:UI_\w+\.)?UI_\w+)\s*[),]', text) + \
                [(b, a, at) for a, b, at in scan(r'\(\s*((?:UI_\w+\.)?UI_\w+)\s*\)\s*' + CHAIN + r'\b(?!\s*\.)', text)] + \
                scan(CHAIN + r'\s*\.\s*As\s*<\s*((?:UI_\w+\.)?UI_\w+)\s*>', text):
            r, sub = walk(vars_, chain, usings, at), resolve(comps, ns, t, usings)
            k = r and kid(*r)
            if k and sub and (k[2] is None or id(k) in guessed) and k[1] in COMPS and sub is not r[0]:
                k[1], k[2] = KIND.get(sub.base, 'component'), sub.url
                guessed.discard(id(k))
    for cls, ctrl in sorted(CTRLS):
        c = next(x for x in comps.values() if x.cls == cls)
        c.ctrls[max(list(c.ctrls) + [-1]) + 1] = ctrl
    for vars_, usings, ns, chain, t, at in late:
        r, sub = walk(vars_, chain, usings, at), resolve(comps, ns, t, usings)
        k = r and kid(*r)
        if k and sub and k[2] is None and k[1] in COMPS and sub is not r[0]:
            k[1], k[2] = KIND.get(sub.base, 'component'), sub.url
    for (cls, fld), t in KIDS.items():
        c = next(x for x in comps.values() if x.cls == cls)
        k, sub = kid(c, 'm_' + fld), resolve(comps, c.ns, t)
        k[1], k[2] = KIND.get(sub.base, 'component'), sub.url
    for (cls, fld), names in LABELS.items():
        c = next(x for x in comps.values() if x.cls == cls)
        lookups.setdefault((c, fld), {}).update(names)
    for cls, (names, ctrls) in FORMED.items():
        c = next(x for x in comps.values() if x.cls == cls)
        sub = Comp(c.ns, cls + '_built', 'GButton', c.pkg, c.name + '_built', c.url[:13] + 'x' + hashlib.md5(cls.encode()).hexdigest()[:5])
        sub.ctrls = dict(enumerate(ctrls))
        comps[(c.ns, sub.cls)] = byurl[sub.url] = sub
        for n in names:  # a name that an unbound gap would get takes the gap's place
            i = int(n[1:]) if n[1:].isdigit() else -1
            if 0 <= i < max(c.kids) and i not in c.kids:
                c.kids[i] = [n, 'button', sub.url, None]
            else:
                c.add_kid(n, 'button', sub.url)
    for (cls, name), t in NAMED.items():
        c = next(x for x in comps.values() if x.cls == cls)
        k, sub = next(k for k in c.kids.values() if k[0] == name), resolve(comps, c.ns, t)
        k[1], k[2] = KIND.get(sub.base, 'component'), sub.url
    for (cls, fld), item in ITEMS.items():
        for c in [resolve(comps, '', cls)] if '.' in cls else [x for x in comps.values() if x.cls == cls]:
            sub = resolve(comps, c.ns, item)
            if sub is None:  # a plain item of a base class (GButton): a component of its own
                sub = Comp(c.ns, c.cls + '_' + fld, item, c.pkg, c.name + '_' + fld, c.url[:13] + 'x' + hashlib.md5((cls + fld).encode()).hexdigest()[:5])
                comps[(c.ns, sub.cls)] = byurl[sub.url] = sub
            kid(c, 'm_' + fld)[3] = sub.url
    # Children looked up by name: in the nested component, or in one that has them all, or in a new one.
    for (c, fld), names in lookups.items():
        k = kid(c, 'm_' + fld)
        sub = byurl.get(k[2])
        others = {n: g for n, g in names.items() if isinstance(n, tuple)}  # controllers and transitions
        names = {n: g for n, g in names.items() if not isinstance(n, tuple)}
        if sub is None:
            fits = [x for x in comps.values() if x is not c and all(any(y[0] == n and g in (('component', None), tuple(y[1:3]))
                    for y in x.kids.values()) for n, g in names.items())
                    and all(x.kids.get(n, [0, 0])[1] == others[(w, n)][0] if w == 'at' else
                            n in (x.ctrls if w == 'ctrl' else x.trans).values() for w, n in others)
                    and KIND.get(x.base, 'component') == k[1]]
            filled = any(w == 'at' for w, n in others)  # a list reached by index: one whose items are placed in the editor first
            fits.sort(key=lambda x: (filled and not any((x.cls, y[0]) in FILLED for y in x.kids.values()), x.pkg != c.pkg, x.pkg != 'UI_Public', len(x.kids)))
            base = next(t for t, kind in KIND.items() if kind == k[1])
            sub = fits[0] if fits else Comp(c.ns, c.cls + '_' + fld, base, c.pkg, c.name + '_' + fld)
            if sub.url is None:
                sub.url = c.url[:13] + 'x' + hashlib.md5(sub.name.encode()).hexdigest()[:5]
                comps[(c.ns, sub.cls)] = byurl[sub.url] = sub
            k[2] = sub.url
        for name, (kind, src) in names.items():
            sub.add_kid(name, kind, src)
        for what, name in others:
            if what == 'at':  # a child reached by index: that index holds one of this kind
                if sub.kids.get(name, [0, 'graph'])[1] == 'graph':
                    sub.kids[name] = ['n%d' % name, others[(what, name)][0], None, None]
                continue
            got = sub.ctrls if what == 'ctrl' else sub.trans
            if name not in got.values():
                got[max(list(got) + [-1]) + 1] = name
    for (cls, fld), names in ORDER.items():
        c = next(x for x in comps.values() if x.cls == cls)
        k = kid(c, 'm_' + fld)
        if k[2] is None:  # a list of its own for the items
            sub = Comp(c.ns, c.cls + '_' + fld, 'GList', c.pkg, c.name + '_' + fld)
            sub.url = k[2] = c.url[:13] + 'x' + hashlib.md5(sub.name.encode()).hexdigest()[:5]
            comps[(c.ns, sub.cls)] = byurl[sub.url] = sub
        sub, common = byurl[k[2]], next(x for x in comps.values() if x.cls == ORDER_ITEM.get((cls, fld), 'UI_ButtonMainCityCommon')).url
        have = list(sub.kids.values())
        kids = [next((k for k in have if k[0] == n), None) or [n or 'btn%d' % i, 'button', common, None] for i, n in enumerate(names)]
        kids += [k for k in have if k[0] not in names]
        for k in kids:  # InitListBtns takes every child for a button
            k[1:3] = ['button', common] if k[1] != 'button' or k[2] is None else k[1:3]
        sub.kids = dict(enumerate(kids))
    for (cls, fld), items in PLACED.items():
        c = next(x for x in comps.values() if x.cls == cls)
        sub = Comp(c.ns, c.cls + '_' + fld, 'GList', c.pkg, c.name + '_' + fld)
        sub.url = kid(c, 'm_' + fld)[2] = c.url[:13] + 'x' + hashlib.md5(sub.name.encode()).hexdigest()[:5]
        comps[(c.ns, sub.cls)] = byurl[sub.url] = sub
        for i, t in enumerate(items):
            item = resolve(comps, c.ns, t)
            sub.kids[i] = ['n%d' % i, KIND.get(item.base, 'component'), item.url, None]
    pkgs = {}
    for c in comps.values():
        pkgs.setdefault(c.pkg, []).append(c)
    # Packages bound, depended on or added by name, and objects created by name, that no class holds.
    for text in texts:
        for p in re.findall(r'\b(UI_\w+)\.UI_\w+Binder\.BindAll|(?:Add|AddPackage)\s*\(\s*"(UI_[A-Za-z]+)"|\bPackageName\.(UI_\w+)', text):
            pkgs.setdefault(''.join(p), [])
    for p, n in sorted(named | set(BUILT)):
        if not any(c.name == n for c in pkgs.get(p, [])):
            pid = pkgs[p][0].url[5:13] if pkgs.get(p) else hashlib.md5(p.encode()).hexdigest()[:8]
            pkgs.setdefault(p, []).append(Comp('', n, 'GComponent', p, n, 'ui://' + pid + 'x' + hashlib.md5(n.encode()).hexdigest()[:5]))
    for (p, n), (ctrls, kids, trans) in BUILT.items():
        c = next(x for x in pkgs[p] if x.name == n)
        c.ctrls, c.trans = dict(enumerate(ctrls.split())), dict(enumerate(trans.split()))
        for k in kids.split():
            name, kind, sub = (k.split(':') + [None])[:3]
            sub = sub and next(x for x in pkgs[p] if x.name == sub)
            if sub:
                sub.base = next(t for t, k in KIND.items() if k == kind)  # a bar extends progressbar
            c.add_kid(name, kind, sub and sub.url)
    out = os.path.join(ROOT, 'assets', 'ui')
    os.makedirs(out, exist_ok=True)
    for pkg, cs in sorted(pkgs.items()):
        pid = cs[0].url[5:13] if cs else hashlib.md5(pkg.encode()).hexdigest()[:8]
        lines = ['<package name=%s id=%s>' % (quoteattr(pkg), quoteattr(pid))]
        for c in sorted(cs, key=lambda c: c.url):
            lines.append('  <component id=%s name=%s extends=%s>' % (
                quoteattr(c.url[13:]), quoteattr(c.name), quoteattr(KIND.get(c.base, 'component'))))
            for i in range(max(list(c.ctrls) + [-1]) + 1):
                n = c.ctrls.get(i, 'c%d' % i)
                got = c.pages.get(n, set())
                count = max([p + 1 for p in got if isinstance(p, int)] + [2, PAGES.get(n, 0), PAGES.get((c.cls, n), 0)])
                pages = [str(j) for j in range(count)]
                pages += sorted(p for p in got if isinstance(p, str) and p not in pages)
                lines.append('    <controller name=%s pages=%s />' % (quoteattr(n), quoteattr(','.join(pages))))
            for i in range(max(list(c.kids) + [-1]) + 1):
                name, kind, src, item = c.kids.get(i, ['n%d' % i, 'graph', None, None])
                a = (' src=%s' % quoteattr(src) if src else '') + (' defaultItem=%s' % quoteattr(item) if item else '')
                a += ' items="%d"' % FILLED[(c.cls, name)] if (c.cls, name) in FILLED else ''
                a += ' values=%s' % quoteattr(VALUES[(c.cls, name)]) if (c.cls, name) in VALUES else ''
                a += ' selectionController=%s' % quoteattr(SELECT[(c.cls, name)]) if (c.cls, name) in SELECT else ''
                a += ' controller=%s page="%d"' % (quoteattr(RELATED[(c.cls, name)][0]), RELATED[(c.cls, name)][1]) if (c.cls, name) in RELATED else ''
                a += ' mode="check"' if (c.cls, name) in CHECK else ''
                a += ' text=%s' % quoteattr(' '.join('{%s=}' % n for n in templates[(c.cls, name)])) if templates.get((c.cls, name)) else ''
                a += '><gearDisplay controller=%s pages=%s /></child>' % tuple(map(quoteattr, DISPLAY[(c.cls, name)])) if (c.cls, name) in DISPLAY else ' />'
                lines.append('    <child name=%s type=%s%s' % (quoteattr(name), quoteattr(kind), a))
            for i in range(max(list(c.trans) + [-1]) + 1):
                lines.append('    <transition name=%s />' % quoteattr(c.trans.get(i, 't%d' % i)))
            lines.append('  </component>')
        lines.append('</package>')
        with open(os.path.join(out, pkg + '.xml'), 'w', encoding='utf-8') as w:
            w.write('\n'.join(lines) + '\n')
    print('%d packages, %d components' % (len(pkgs), sum(len(v) for v in pkgs.values())))


if __name__ == '__main__':
    main()
