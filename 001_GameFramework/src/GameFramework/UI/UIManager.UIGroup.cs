using System.Collections.Generic;

namespace GameFramework.UI
{
    internal sealed partial class UIManager : GameFrameworkModule, IUIManager
    {
        /// <summary>
        /// 界面组。Forms are kept top first. A form covers the ones below it, and one opened with
        /// pauseCoveredUIForm also pauses them; paused forms get no update.
        /// </summary>
        private sealed class UIGroup : IUIGroup
        {
            private readonly List<UIFormInfo> m_UIFormInfos = new List<UIFormInfo>();

            public UIGroup(string name, int depth, IUIGroupHelper helper)
            {
                Name = name;
                Depth = depth;
                Helper = helper;
                Helper.SetDepth(depth);
            }

            public string Name
            {
                get;
                private set;
            }

            public int Depth
            {
                get;
                private set;
            }

            public IUIGroupHelper Helper
            {
                get;
                private set;
            }

            public int UIFormCount
            {
                get
                {
                    return m_UIFormInfos.Count;
                }
            }

            public IUIForm CurrentUIForm
            {
                get
                {
                    return m_UIFormInfos.Count > 0 ? m_UIFormInfos[0].UIForm : null;
                }
            }

            /// <summary>
            /// 界面组轮询。Forms are updated from the top down to the first paused one.
            /// </summary>
            public void Update(float elapseSeconds, float realElapseSeconds)
            {
                foreach (UIFormInfo uiFormInfo in m_UIFormInfos.ToArray())
                {
                    if (uiFormInfo.Paused)
                    {
                        break;
                    }

                    uiFormInfo.UIForm.OnUpdate(elapseSeconds, realElapseSeconds);
                }
            }

            public IUIForm[] GetAllUIForms()
            {
                return m_UIFormInfos.ConvertAll(uiFormInfo => uiFormInfo.UIForm).ToArray();
            }

            /// <summary>
            /// 往界面组增加界面。The form goes on top, paused and covered until the next refresh.
            /// </summary>
            public void AddUIForm(IUIForm uiForm)
            {
                m_UIFormInfos.Insert(0, new UIFormInfo(uiForm));
            }

            /// <summary>
            /// 从界面组移除界面。The form is covered and paused first, if it is not already.
            /// </summary>
            public void RemoveUIForm(IUIForm uiForm)
            {
                UIFormInfo uiFormInfo = GetUIFormInfo(uiForm);
                CoverAndPause(uiFormInfo);
                m_UIFormInfos.Remove(uiFormInfo);
            }

            /// <summary>
            /// 激活界面。The form moves to the top.
            /// </summary>
            public void RefocusUIForm(IUIForm uiForm)
            {
                UIFormInfo uiFormInfo = GetUIFormInfo(uiForm);
                m_UIFormInfos.Remove(uiFormInfo);
                m_UIFormInfos.Insert(0, uiFormInfo);
            }

            /// <summary>
            /// 刷新界面组。Every form gets its depth (the top one the highest). The top form is revealed and
            /// each form below it covered; below a form that pauses covered forms, every form is paused,
            /// and the others are resumed.
            /// </summary>
            public void Refresh()
            {
                bool pause = false;
                bool cover = false;
                int depth = m_UIFormInfos.Count;
                foreach (UIFormInfo uiFormInfo in m_UIFormInfos.ToArray())
                {
                    IUIForm uiForm = uiFormInfo.UIForm;
                    uiForm.OnDepthChanged(Depth, depth--);
                    if (pause)
                    {
                        CoverAndPause(uiFormInfo);
                        continue;
                    }

                    if (uiFormInfo.Paused)
                    {
                        uiFormInfo.Paused = false;
                        uiForm.OnResume();
                    }

                    pause = uiForm.PauseCoveredUIForm;
                    if (cover && !uiFormInfo.Covered)
                    {
                        uiFormInfo.Covered = true;
                        uiForm.OnCover();
                    }
                    else if (!cover && uiFormInfo.Covered)
                    {
                        uiFormInfo.Covered = false;
                        uiForm.OnReveal();
                    }

                    cover = true;
                }
            }

            private static void CoverAndPause(UIFormInfo uiFormInfo)
            {
                if (!uiFormInfo.Covered)
                {
                    uiFormInfo.Covered = true;
                    uiFormInfo.UIForm.OnCover();
                }

                if (!uiFormInfo.Paused)
                {
                    uiFormInfo.Paused = true;
                    uiFormInfo.UIForm.OnPause();
                }
            }

            private UIFormInfo GetUIFormInfo(IUIForm uiForm)
            {
                UIFormInfo uiFormInfo = m_UIFormInfos.Find(info => info.UIForm == uiForm);
                if (uiFormInfo == null)
                {
                    throw new GameFrameworkException(string.Format("Can not find UI form info for serial id '{0}', UI form asset name is '{1}'.", uiForm.SerialId, uiForm.UIFormAssetName));
                }

                return uiFormInfo;
            }

            /// <summary>
            /// 界面组中的界面信息。
            /// </summary>
            private sealed class UIFormInfo
            {
                public UIFormInfo(IUIForm uiForm)
                {
                    UIForm = uiForm;
                    Paused = true;
                    Covered = true;
                }

                public IUIForm UIForm
                {
                    get;
                    private set;
                }

                public bool Paused
                {
                    get;
                    set;
                }

                public bool Covered
                {
                    get;
                    set;
                }
            }
        }
    }
}
