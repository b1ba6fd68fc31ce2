/*
 * Popup that runs one of three password-lock operations, chosen by an int passed to Show. That int
 * is both the page index of m_operateCon and an ePasswordLockOperateType value. Init wires the
 * buttons once, and Show stores the int so the shared unlock confirm button knows which request to
 * send. Each confirm handler reads the text fields of its own page, sends one settingProxy request
 * and closes the window.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_SystemSetting;
using UnityEngine;
using BrinoVex;

public class PasswordLockerOperateWindow : UIBaseViewMode
{
    /// <summary>
    /// Page to open, in the page order of m_operateCon (see ePasswordLockOperateType).
    /// </summary>
    public enum OperateType
    {
        /// <summary>
        /// Each value must equal the page it selects, because Show writes the same int into
        /// m_operateCon.selectedIndex and compares it against ePasswordLockOperateType.
        /// </summary>
        UnLockView = ePasswordLockOperateType.Unlock,
        LockView = ePasswordLockOperateType.OpenVerify,
        ChangePasswordView = ePasswordLockOperateType.Modify,
    }

    private UI_PasswordLockerOperateWindow window;

    /// <summary>
    /// Current operation set by Show; it stays 0 until a Show call carries data.
    /// </summary>
    private int index;
    public override string name => "PasswordLockerOperateWindow";
    public override string Package => PackageName.UI_SystemSetting;
    public override List<string> DependPackageList => new List<string>() { PackageName.UI_Public };
    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    public override EUILayer UILayer => EUILayer.PopUp;

    public override void Init()
    {
        window = getUiWindow<UI_PasswordLockerOperateWindow>();

        window.m_closeButton.onClick.Add(closeButtonClick);
        window.m_lockConfirmButton.onClick.Add(lockConfirmButtonClick);
        window.m_modifyConfirmButton.onClick.Add(modifyConfirmButtonClick);
        window.m_unLockConfirmButton.onClick.Add(unLockConfirmButtonClick);
        window.m_unLockCancelButton.onClick.Add(unLockCancelButtonClick);
    }

    private void lockConfirmButtonClick()
    {
        string pwd = window.m_locksetPassword.text;
        string pwdAgain = window.m_locknotarizePassword.text;
        // On a mismatch only tip 751004 is shown and the window closes, so the user has to reopen
        // it to try again.
        if (pwd != pwdAgain)
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(751004);
            closeButtonClick();
            return;
        }
        // The hint text is sent along with the new password.
        HotSingleton<ProxyMgr>.Ins.settingProxy.ReqConfirmPwdLock(pwd, window.m_lockPasswordHint.text);
        closeButtonClick();
    }

    private void modifyConfirmButtonClick()
    {
        string pwd = window.m_modifyNewPassword.text;
        string pwdAgain = window.m_modifyNotarizePassword.text;
        if (pwd != pwdAgain)
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(751004);
            closeButtonClick();
            return;
        }
        // The former password is sent last, after the new password and its hint.
        HotSingleton<ProxyMgr>.Ins.settingProxy.ReqConfirmPwdModifyPwd(pwd, window.m_modifyPasswordHint.text, window.m_modifyFormerPassword.text);
        closeButtonClick();
    }

    private void unLockConfirmButtonClick()
    {
        // The unlock and verify pages share this button. For the Modify index neither branch
        // matches, and the click does nothing.
        if (index == (int)ePasswordLockOperateType.Unlock)
        {
            HotSingleton<ProxyMgr>.Ins.settingProxy.ReqConfirmPwdUnLock(window.m_unLockPassword.text);
            closeButtonClick();
        }
        else if (index == (int)ePasswordLockOperateType.OpenVerify)
        {
            HotSingleton<ProxyMgr>.Ins.settingProxy.ReqConfirmPwdVerify(window.m_unLockPassword.text);
            closeButtonClick();
        }
    }

    private void unLockCancelButtonClick()
    {
        closeButtonClick();
    }

    public override void AddListener()
    {
        base.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Without data, the previous index and page stay as they were.
        if (data != null && data.Length >= 1)
        {
            index = (int)data[0];
            window.m_operateCon.selectedIndex = index;
            if (index == (int)ePasswordLockOperateType.Modify)
            {
                // Only the modify page fills the hint's "name" variable from
                // SettingModel.PasswordPointOut.
                window.m_modifyHint.SetVar("name", HotSingleton<SettingModel>.Ins.PasswordPointOut).FlushVars();
            }
        }
    }

    private void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<PasswordLockerOperateWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void Close()
    {
        base.Close();
    }
}
