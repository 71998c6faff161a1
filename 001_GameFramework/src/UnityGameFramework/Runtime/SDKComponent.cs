using GameFramework.SDK;
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// SDK 组件。Creates the SDK helper of the running platform (Android, iOS, else the desktop one) and
    /// initializes it once every component is registered.
    /// </summary>
    [DisallowMultipleComponent]
    public sealed class SDKComponent : GameFrameworkComponent
    {
        /// <summary>
        /// 获取 SDK 辅助器。
        /// </summary>
        public ISDKHelper SDKHelper
        {
            get;
            private set;
        }

        private void Start()
        {
            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    SDKHelper = new AndroidSDKHelper();
                    break;
                case RuntimePlatform.IPhonePlayer:
                    SDKHelper = new IOSSDKHelper();
                    break;
                default:
                    SDKHelper = new WindowsSDKHelper();
                    break;
            }

            SDKHelper.Init();
        }
    }
}
