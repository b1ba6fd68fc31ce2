/*
 * Lets the player step through mouth choices and eye-or-nose choices for the head of the model
 * named by AccountModel.ModelId. show builds or refreshes a HeadButton from that model's config.
 * Each arrow click moves a part index and calls UpdateView, which updates the labels and stores
 * the value returned by each HeadButton setter in AccountModel.headData.
 */
using FairyGUI;
using BrinoVex;
using UI_CreateRole;
using ILGame;

public class UIComUserInfo
{
    private UI_ComUserInfo root;
    private ConfigRoleModelVO mModelVo;
    private HeadButton mHeadButton;
    private int mIndexEye = 0;
    private int mIndexNose = 0;
    private int mIndexMouth = 0;

    public UIComUserInfo(GComponent parent)
    {
        root = parent as UI_ComUserInfo;
        root.m_btn_mouth_left.onClick.Add(OnClickBtn);
        root.m_btn_mouth_right.onClick.Add(OnClickBtn);
        root.m_btn_nose_left.onClick.Add(OnClickBtn);
        root.m_btn_nose_right.onClick.Add(OnClickBtn);
        // The constructor already shows the head once, so the first arrow click has a model config
        // to read the part counts from.
        show();
    }

    public void show()
    {
        mModelVo = HotSingleton<ConfigRoleModelMgr>.Ins.getVO(HotSingleton<AccountModel>.Ins.ModelId);
        if (mHeadButton == null)
        {
            mHeadButton = new HeadButton(root.m_cnt_head, mModelVo);
        }
        else
        {
            mHeadButton.InitData(mModelVo);
        }
        UpdateView();
    }

    private void UpdateView()
    {
        if(mHeadButton == null)
        {
            return;
        }
        // If the head has eyes, the nose label shows the eye number; otherwise it shows the nose
        // number. Numbers are shown one-based, so index 0 reads as 1.
        if (mHeadButton.HasEye())
        {
            root.m_txt_nose.text = FGUIUtils.FormatStringByLangID(20003) + (mIndexEye + 1).ToString(); ;
        }
        else
        {
            root.m_txt_nose.text = FGUIUtils.FormatStringByLangID(20004) + (mIndexNose + 1).ToString(); ;
        }
        root.m_txt_mouth.text = FGUIUtils.FormatStringByLangID(20005) + (mIndexMouth+ 1).ToString(); ;

        HotSingleton<AccountModel>.Ins.headData.mouth = mHeadButton.SetMouth(mIndexMouth);
        HotSingleton<AccountModel>.Ins.headData.eye = mHeadButton.SetEye(mIndexEye);
        HotSingleton<AccountModel>.Ins.headData.nose = mHeadButton.SetNose(mIndexNose);
    }

    private void OnClickBtn(EventContext context)
    {
        GObject go = context.sender as GComponent;
        if (go.name == "btn_mouth_left")
        {
            mIndexMouth = Utils.LoopMixMax(--mIndexMouth, 0, mModelVo.mouth.Count - 1);
        }
        if (go.name == "btn_mouth_right")
        {
            mIndexMouth = Utils.LoopMixMax(++mIndexMouth, 0, mModelVo.mouth.Count - 1);
        }
        // The nose buttons step the eye index and the nose index together. Each index is bounded
        // by 0 and its own list's last index through Utils.LoopMixMax.
        if (go.name == "btn_nose_left")
        {
            mIndexEye = Utils.LoopMixMax(--mIndexEye, 0, mModelVo.eye.Count - 1);
            mIndexNose = Utils.LoopMixMax(--mIndexNose, 0, mModelVo.nose.Count - 1);
        }
        if (go.name == "btn_nose_right")
        {
            mIndexEye = Utils.LoopMixMax(++mIndexEye, 0, mModelVo.eye.Count - 1);
            mIndexNose = Utils.LoopMixMax(++mIndexNose, 0, mModelVo.nose.Count - 1);
        }
        UpdateView();
    }
}
