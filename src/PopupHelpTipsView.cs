/*
 * Fills a scrollable tips popup with a title and a body, picked by a TipsType in data[1]. RoleItem
 * reads a sign-tips config by the int id in data[0], formatting its description with an optional
 * argument. Other shows a raw string from data[2][0] under a fixed title. Any other type reads a
 * help config by id. Each successful branch shrinks the scroll container to the text height,
 * capped so the popup stays within a 720-unit height. Init enables touch and wheel scrolling on
 * that container.
 */
using FairyGUI;
using ILGame;
using UnityEngine;
using UI_Popup;
using Zero;
using BrinoVex;

public class PopupHelpTipsView : PopupBaseView
{
    public UI_SystemTipsView m_view;

    public override void Init(GComponent ui)
    {
        base.Init(ui);
        m_view = getUiWindow<UI_SystemTipsView>();

        // Scrolling is needed because Show caps the container height below the text's height when
        // the text is long.
        m_view.m_content.scrollPane.touchEffect = true;
        m_view.m_content.scrollPane.mouseWheelEnabled = true;
    }

    public override void Show(params object[] data)
    {
        base.Show(data);

        if (data != null && data.Length >= 2)
        {
            int id = 0;
            // The unboxing casts throw InvalidCastException unless data[1] is a boxed TipsType,
            // and unless data[0] is a boxed int for the id-based branches.
            TipsType type = (TipsType)data[1];

            switch (type)
            {
                // Every type other than RoleItem and Other lands here, so data[0] is read as a
                // help config id.
                default:
                    {
                        id = (int)data[0];

                        ConfigHelpVO helpVO = HotSingleton<ConfigHelpMgr>.Ins.getVO(id);
                        if (helpVO != null)
                        {
                            m_view.m_title.text = FGUIUtils.GetStringByLangID(helpVO.title);

                            m_view.m_content.m_content.text = FGUIUtils.GetStringByLangID(helpVO.content);

                            var maxHeight = 720f;
                            // The cap is 720 less 100 less the popup's y position. With y at 200,
                            // the cap is 420, so a 600-high text gets a 420-high container and
                            // scrolls, while a 300-high text keeps a 300-high container.
                            var height = maxHeight - (100f + m_view.position.y);
                            m_view.m_content.height = m_view.m_content.m_content.height >  (height) ?  (height) : m_view.m_content.m_content.height;
                        }
                        else
                        {
                            // The not-found message is written to the outer m_content.text, not
                            // the inner text field. The container height is left unchanged.
                            m_view.m_content.text = string.Format("not find ConfigHelpVO id from ++++++++++++" + id);
                        }
                    }
                    break;
                case TipsType.RoleItem:
                    {
                        id = (int)data[0];
                        ConfigSignTipsDecVO signDecVo = HotSingleton<ConfigSignTipsDecMgr>.Ins.getVO(id);
                        if (signDecVo != null)
                        {
                            m_view.m_title.text = FGUIUtils.GetStringByLangID(signDecVo.signname);
                            if (data.Length >= 3)
                            {
                                // data[2] must be an object[]. Only its first element is passed as
                                // a format argument, and an empty array formats without one.
                                object[] param = data[2] as object[];

                                if (param.Length != 0)
                                {
                                    m_view.m_content.m_content.text = FGUIUtils.FormatStringByLangID(signDecVo.describe, param[0]);
                                }
                                else
                                {
                                    m_view.m_content.m_content.text = FGUIUtils.FormatStringByLangID(signDecVo.describe);
                                }
                            }
                            else
                            {
                                m_view.m_content.m_content.text = FGUIUtils.FormatStringByLangID(signDecVo.describe);
                            }

                            var maxHeight = 720f;
                            var height = maxHeight - (100f + m_view.position.y);
                            m_view.m_content.height = m_view.m_content.m_content.height > (height) ? (height) : m_view.m_content.m_content.height;
                        }
                        else
                        {
                            m_view.m_content.text = string.Format("not find ConfigSignTipsDecVO id from ++++++++++++" + id);
                        }
                    }
                    break;
                case TipsType.Other:
                    // This branch requires data[2] to be an object[] whose first element is a
                    // string. It does not read data[0].
                    string content = (string)(data[2] as object[])[0];
                    m_view.m_title.text = FGUIUtils.FormatStringByLangID(60095);
                    m_view.m_content.m_content.text = content;
                    var screenMaxHeight = 720f;
                    var screenHeight = screenMaxHeight - (100f + m_view.position.y);
                    m_view.m_content.height = m_view.m_content.m_content.height > (screenHeight) ? (screenHeight) : m_view.m_content.m_content.height;
                    break;
            }
        }
    }
}
