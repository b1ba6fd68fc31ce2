/*
 * Builds a layered character portrait on a UI_BtnHead component by pointing its background, body,
 * hair, eye, nose and mouth loaders at resources in the UI_Public package, and by setting its
 * quality and camp controllers. Each constructor casts the component and prepares the two
 * animation clips. The role data forms then load a model record by its Ani id through InitData and
 * apply the player's face choices on top. InitData stores the role model that the index-based
 * SetEye, SetNose and SetMouth read from, so those calls only take effect after it. The Update
 * overloads repeat the same sequence on an existing button.
 */
using System;
using FairyGUI;
using ProtoVO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
    public class HeadButton
    {
        /// <summary>
        /// Component that every method writes loaders and controllers to; each constructor sets it
        /// with a cast.
        /// </summary>
        private UI_Public.UI_BtnHead mHead;
        /// <summary>
        /// Role model last passed to InitData(ConfigRoleModelVO); the integer face setters index
        /// its eye, nose and mouth lists, and they return an empty string while it is null.
        /// </summary>
        private ConfigRoleModelVO mModelVo;

        /// <summary>
        /// Blank head: clears all six loader URLs so nothing from the component's design shows.
        /// </summary>
        public HeadButton(GComponent head)
        {
            mHead = head as UI_Public.UI_BtnHead;
            mHead.m_bdg.url = "";
            mHead.m_body.url = "";
            mHead.m_eye.url = "";
            mHead.m_hair.url = "";
            mHead.m_mouth.url = "";
            mHead.m_nose.url = "";
            initAni();
        }

        public HeadButton(GComponent head, ConfigRoleModelVO modelVo)
        {
            mHead = head as UI_Public.UI_BtnHead;
            initAni();
            InitData(modelVo);
        }

        /// <summary>
        /// A null playerInfo gets only the animation setup, so the loaders keep whatever the
        /// component already shows. The face and camp setters run after InitData because InitData
        /// resets eye, nose and mouth to index 0 and camp to 0.
        /// </summary>
        public HeadButton(GComponent head, RoleData playerInfo)
        {
            mHead = head as UI_Public.UI_BtnHead;
            initAni();
            if (playerInfo != null)
            {
                var modeVo = HotSingleton<ConfigRoleModelMgr>.Ins.getVO(playerInfo.Ani);
                InitData(modeVo);
                SetEye(playerInfo.Eye);
                SetMouth(playerInfo.Mouth);
                SetNose(playerInfo.Nose);
                // InitData does not touch the quality controller, so it keeps its old page unless
                // it is set here.
                SetTranBg(playerInfo.Transmigration);
                SetCamp(playerInfo.ChiefId);
            }
        }

        /// <summary>
        /// Unlike the other id-based forms, this one leaves the quality controller unchanged.
        /// </summary>
        public HeadButton(GComponent head, int Ani, string Eye, string Mouth, string Nose, int _chiefId = 0)
        {
            mHead = head as UI_Public.UI_BtnHead;
            initAni();
            var modelVo = HotSingleton<ConfigRoleModelMgr>.Ins.getVO(Ani);
            InitData(modelVo);
            SetEye(Eye);
            SetMouth(Mouth);
            SetNose(Nose);
            SetCamp(_chiefId);
        }

        public HeadButton(GComponent head, PBSimplePlayerInfo playerInfo)
        {
            mHead = head as UI_Public.UI_BtnHead;
            initAni();
            if (playerInfo != null)
            {
                var modeVo = HotSingleton<ConfigRoleModelMgr>.Ins.getVO(playerInfo.Ani);
                InitData(modeVo);
                SetEye(playerInfo.Eye);
                SetMouth(playerInfo.Mouth);
                SetNose(playerInfo.Nose);
                SetTranBg(playerInfo.Transmigration);
                SetCamp(playerInfo.ChiefId);
            }
        }

        public HeadButton(GComponent head, int _ani, string _eye, string _mouth, string _nose, int _transmigration, int _campId)
        {
            mHead = head as UI_Public.UI_BtnHead;
            initAni();
            var modeVo = HotSingleton<ConfigRoleModelMgr>.Ins.getVO(_ani);
            InitData(modeVo);
            SetEye(_eye);
            SetMouth(_mouth);
            SetNose(_nose);
            SetTranBg(_transmigration);
            SetCamp(_campId);
        }

        public HeadButton(GComponent head, SimplePlayerInfo playerInfo)
        {
            mHead = head as UI_Public.UI_BtnHead;
            initAni();
            if (playerInfo != null)
            {
                var modeVo = HotSingleton<ConfigRoleModelMgr>.Ins.getVO(playerInfo.Ani);
                InitData(modeVo);
                SetEye(playerInfo.Eye);
                SetMouth(playerInfo.Mouth);
                SetNose(playerInfo.Nose);
                SetTranBg(playerInfo.Transmigration);
                SetCamp(playerInfo.ChiefId);
            }
        }

        /// <summary>
        /// Partner form: uses the partner's model record, which names its face parts directly
        /// rather than by index; mModelVo stays as it was.
        /// </summary>
        public HeadButton(GComponent head, Partner partner)
        {
            mHead = head as UI_Public.UI_BtnHead;
            initAni();
            if (partner != null)
            {
                InitData(partner.ConfigModel);
            }
        }

        public HeadButton(GComponent head, int partnerId)
        {
            mHead = head as UI_Public.UI_BtnHead;
            initAni();
            // The partner's base record supplies the appearance id that selects the partner model.
            var pve = HotSingleton<ConfigPartnerBaseMgr>.Ins.getVO(partnerId);
            var modelVo = HotSingleton<ConfigPartnerModelMgr>.Ins.getVO(pve.appearance);
            if (modelVo != null)
            {
                InitData(modelVo);   
            }
        }

        /// <summary>
        /// Hides both animation clips and hooks the end of the level-up clip so that PlayLvUpEnd
        /// hides it again; each constructor calls this once on its own component.
        /// </summary>
        private void initAni()
        {
            mHead.m_ani_head.visible = false;
            mHead.m_ani_lv_up_head.visible = false;
            mHead.m_ani_lv_up_head.onPlayEnd.Add(PlayLvUpEnd);
        }

        public void Update(RoleData playerInfo)
        {
            if (mHead != null && playerInfo != null)
            {
                Update(playerInfo.Ani, playerInfo.Eye, playerInfo.Mouth, playerInfo.Nose, playerInfo.Transmigration, playerInfo.ChiefId);
            }
        }
        
        public void Update(PBSimplePlayerInfo playerInfo)
        {
            if (mHead != null && playerInfo != null)
            {
                Update(playerInfo.Ani, playerInfo.Eye, playerInfo.Mouth, playerInfo.Nose, playerInfo.Transmigration,playerInfo.ChiefId);
            }
        }
        
        public void Update(SimplePlayerInfo playerInfo)
        {
            if (mHead != null && playerInfo != null)
            {
                Update(playerInfo.Ani, playerInfo.Eye, playerInfo.Mouth, playerInfo.Nose, playerInfo.Transmigration,playerInfo.ChiefId);
            }
        }
        
        /// <summary>
        /// Reloads the whole portrait in the same order as the constructors: model first, then face
        /// parts, quality and camp. Unlike the object overloads, it does not check mHead for null.
        /// </summary>
        public void Update(int _ani, string _eye, string _mouth, string _nose, int _transmigration,int _campId)
        {
            var modeVo = HotSingleton<ConfigRoleModelMgr>.Ins.getVO(_ani);
            InitData(modeVo);
            SetEye(_eye);
            SetMouth(_mouth);
            SetNose(_nose);
            SetTranBg(_transmigration);
            SetCamp(_campId);
        }

        /// <summary>
        /// With a model, draws its background, body and hair, selects the first entry of each face
        /// list and sets camp 0, which callers then override. With null, stores null and blanks all
        /// six loaders, after which the integer face setters do nothing.
        /// </summary>
        public void InitData(ConfigRoleModelVO modelVo)
        {
            mModelVo = modelVo;
            if (mModelVo != null)
            {
                SetBdg(mModelVo.background);
                SetBody(mModelVo.body);
                SetHair(mModelVo.hair);
                SetEye(0);
                SetNose(0);
                SetMouth(0);
                SetCamp(0);
            }
            else
            {
                mHead.m_bdg.url = "";
                mHead.m_body.url = "";
                mHead.m_eye.url = "";
                mHead.m_hair.url = "";
                mHead.m_mouth.url = "";
                mHead.m_nose.url = "";
            }
        }

        /// <summary>
        /// Does not change mModelVo, so a later SetEye(int) or similar call still reads the
        /// previous role model, if any.
        /// </summary>
        public void InitData(ConfigPartnerModelVO modelVo)
        {
            if (modelVo != null)
            {
                SetBdg(modelVo.background);
                SetBody(modelVo.body);
                SetHair(modelVo.hair);
                SetEye(modelVo.eye);
                SetNose(modelVo.nose);
                SetMouth(modelVo.mouth);
                SetCamp(0);
            }
            else
            {
                mHead.m_bdg.url = "";
                mHead.m_body.url = "";
                mHead.m_eye.url = "";
                mHead.m_hair.url = "";
                mHead.m_mouth.url = "";
                mHead.m_nose.url = "";
            }
        }

        /// <summary>
        /// Looks up the eye resource at index in the model's eye list. Example: with an eye list of
        /// three entries, index 1 loads entry 1 and returns its name. Index 3, or a model for which
        /// HasEye is false, clears the eye loader and returns an empty string.
        /// </summary>
        public string SetEye(int index)
        {
            if (mModelVo == null)
            {
                return "";
            }

            string eyeRes = "";
            if (HasEye() && index < mModelVo.eye.Count)
            {
                eyeRes = mModelVo.eye[index];
                SetEye(eyeRes);
            }
            else
            {
                eyeRes = "";
                mHead.m_eye.url = eyeRes;
            }

            return eyeRes;
        }

        public string SetNose(int index)
        {
            if (mModelVo == null)
            {
                return "";
            }
            string noseRes = "";
            
            // Unlike SetEye, an out-of-range index leaves the nose loader as it is and returns an
            // empty string.
            if (index < mModelVo.nose.Count)
            {
                noseRes = mModelVo.nose[index];
                SetNose(noseRes);
            }
            
            return noseRes;
        }

        public string SetMouth(int index)
        {
            if (mModelVo == null)
            {
                return "";
            }
            string mouthRes = "";
            
            // Same rule as SetNose: an out-of-range index keeps the current mouth image.
            if (index < mModelVo.mouth.Count)
            {
                mouthRes = mModelVo.mouth[index];
                SetMouth(mouthRes);
            }
            return mouthRes;
        }

        /// <summary>
        /// True only if a model is set, its eye list is not empty and its first entry is not the
        /// literal head_999999.
        /// </summary>
        public bool HasEye()
        {
            if (mModelVo != null && mModelVo.eye.Count > 0 && mModelVo.eye[0] != "head_999999")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// All six part setters turn a resource name into a loader URL in the UI_Public package
        /// through FGUIUtils.GetLoaderUrl.
        /// </summary>
        public void SetBdg(string res)
        {
            mHead.m_bdg.url = FGUIUtils.GetLoaderUrl("UI_Public", res);
        }

        public void SetBody(string res)
        {
            mHead.m_body.url = FGUIUtils.GetLoaderUrl("UI_Public",res );
        }

        public void SetEye(string res)
        {
            mHead.m_eye.url = FGUIUtils.GetLoaderUrl("UI_Public",res );
        }

        public void SetHair(string res)
        {
            mHead.m_hair.url = FGUIUtils.GetLoaderUrl("UI_Public",res);
        }

        public void SetMouth(string res)
        {
            mHead.m_mouth.url = FGUIUtils.GetLoaderUrl("UI_Public",res );
        }

        public void SetNose(string res)
        {
            mHead.m_nose.url = FGUIUtils.GetLoaderUrl("UI_Public",res);
        }

        /// <summary>
        /// tran is used directly as the page index of the quality controller.
        /// </summary>
        public void SetTranBg(int tran)
        {
            mHead.m_qualityCon.selectedIndex = tran;
        }

        /// <summary>
        /// chiefId is used directly as the camp controller page; 0 is the value InitData resets it
        /// to.
        /// </summary>
        private void SetCamp(int chiefId)
        {
            mHead.m_campCtr.selectedIndex = chiefId;
        }

        public void PlayTipsAni()
        {
            mHead.m_ani_head.visible = true;
            // Plays from frame 0 to the last frame (-1) with times 0, which FairyGUI treats as
            // endless looping; it runs until HideTipsAni.
            mHead.m_ani_head.SetPlaySettings(0, -1, 0, -1);
            mHead.m_ani_head.playing = true;
        }

        public void HideTipsAni()
        {
            mHead.m_ani_head.playing = false;
            mHead.m_ani_head.visible = false;
        }

        public void PlayLvUpAni()
        {
            mHead.m_ani_lv_up_head.visible = true;
            // Plays once from frame 0 to the last frame and rests on frame 0; the onPlayEnd
            // handler added in initAni then calls PlayLvUpEnd.
            mHead.m_ani_lv_up_head.SetPlaySettings(0, -1, 1, 0);
            mHead.m_ani_lv_up_head.playing = true;
        }

        /// <summary>
        /// Hides the clip and rewinds it so the next PlayLvUpAni starts from the first frame.
        /// </summary>
        public void PlayLvUpEnd()
        {
            mHead.m_ani_lv_up_head.visible = false;
            mHead.m_ani_lv_up_head.frame = 0;
        }
    }        
}
