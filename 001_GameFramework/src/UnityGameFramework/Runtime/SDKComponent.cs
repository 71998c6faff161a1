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

        // The platform hands each SDK result to this component as a message of the result's name with
        // its JSON; the helper raises the matching event.
        public void InitResult(string json) => SDKHelper.InitResult(json);
        public void LoginResult(string json) => SDKHelper.LoginResult(json);
        public void SwitchLoginResult(string json) => SDKHelper.SwitchLoginResult(json);
        public void LogoutResult(string json) => SDKHelper.LogoutResult(json);
        public void SubmitGameDataResult(string json) => SDKHelper.SubmitGameDataResult(json);
        public void PayResult(string json) => SDKHelper.PayResult(json);
        public void ShareResult(string json) => SDKHelper.ShareResult(json);
        public void OpenPhotoAlbumResult(string json) => SDKHelper.OpenPhotoAlbumResult(json);
        public void IdfaResult(string json) => SDKHelper.IdfaResult(json);
    }
}
