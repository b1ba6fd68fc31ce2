using FairyGUI;
using FairyGUI.Utils;

namespace UI_Guide
{
    /// <summary>
    /// Wraps the GuideWindow component and exposes two controllers and eighteen children: masks,
    /// background and picture loaders, a skip text, a pointer image, tips, a bubble, text content,
    /// a spine dialog, frame and effect loaders, a target graph and groups. CreateInstance creates
    /// the window; ConstructFromXML binds everything by index.
    /// </summary>
    public class UI_GuideWindow : GComponent
    {
        public Controller m_maskShow;
        public Controller m_frameType;
        public GGraph m_rayTargetMask;
        public GLoader m_imgBG;
        public UI_GuideMask m_guideMask;
        public UI_combatCom m_heji;
        public GGraph m_btnView;
        public GRichTextField m_btnSkip;
        public GLoader m_picLoader;
        public GImage m_mouse;
        public GComponent m_blackTips;
        public UI_bubbleDialog m_bubble;
        public GRichTextField m_txtContent;
        public GGroup m_normalBox;
        public UI_guideSpineDialog m_spineDialog;
        public GLoader m_frame;
        public GLoader m_effect;
        public GGraph m_target;
        public GGroup m_guideContent;

        public const string URL = "ui://5c0af052jx7t5";

        public static UI_GuideWindow CreateInstance()
        {
            return (UI_GuideWindow)UIPackage.CreateObject("UI_Guide", "GuideWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers are fetched by their own index sequence, which is separate from the
            // child indices below.
            m_maskShow = GetControllerAt(0);
            m_frameType = GetControllerAt(1);
            m_rayTargetMask = (GGraph)GetChildAt(0);
            m_imgBG = (GLoader)GetChildAt(1);
            // This child and the children at indices 3, 9 and 13 are cast to guide wrapper
            // classes, so UI_GuideBinder must have registered those URLs first, or these casts
            // throw.
            m_guideMask = (UI_GuideMask)GetChildAt(2);
            m_heji = (UI_combatCom)GetChildAt(3);
            m_btnView = (GGraph)GetChildAt(4);
            m_btnSkip = (GRichTextField)GetChildAt(5);
            m_picLoader = (GLoader)GetChildAt(6);
            m_mouse = (GImage)GetChildAt(7);
            // This child is cast only to GComponent, so the cast succeeds whatever extension class
            // the child was built as.
            m_blackTips = (GComponent)GetChildAt(8);
            m_bubble = (UI_bubbleDialog)GetChildAt(9);
            m_txtContent = (GRichTextField)GetChildAt(11);
            // Groups occupy child indices just as visible elements do, so m_normalBox and
            // m_guideContent are counted in the same sequence. Index 10 is left unbound.
            m_normalBox = (GGroup)GetChildAt(12);
            m_spineDialog = (UI_guideSpineDialog)GetChildAt(13);
            m_frame = (GLoader)GetChildAt(14);
            m_effect = (GLoader)GetChildAt(15);
            m_target = (GGraph)GetChildAt(16);
            m_guideContent = (GGroup)GetChildAt(17);
        }
    }
}
