using System;

namespace GameFramework.SDK
{
    /// <summary>
    /// SDK 辅助器接口。Each platform's helper calls its SDK; the SDK's answers come back through the *Result
    /// methods, which raise the matching events.
    /// </summary>
    public interface ISDKHelper
    {
        event EventHandler<SDKResultEventArgs> InitResultEventHandler;
        event EventHandler<SDKResultEventArgs> LoginResultEventHandler;
        event EventHandler<SDKResultEventArgs> SwitchLoginResultEventHandler;
        event EventHandler<SDKResultEventArgs> LogoutResultEventHandler;
        event EventHandler<SDKResultEventArgs> SubmitGameDataResultEventHandler;
        event EventHandler<SDKResultEventArgs> PayResultEventHandler;
        event EventHandler<SDKResultEventArgs> ShareResultEventHandler;
        event EventHandler<SDKResultEventArgs> OpenFileResultEventHandler;
        event EventHandler<SDKResultEventArgs> IdfaResultEventHandler;

        /// <summary>
        /// 初始化 SDK。
        /// </summary>
        void Init();

        void InitResult(string json);

        /// <summary>
        /// 登录。
        /// </summary>
        void Login();

        void LoginResult(string json);

        /// <summary>
        /// 登出。
        /// </summary>
        void Logout();

        void LogoutResult(string json);

        /// <summary>
        /// 切换账户。
        /// </summary>
        void SwitchLogin();

        void SwitchLoginResult(string json);

        /// <summary>
        /// 支付。
        /// </summary>
        void Pay(string PayType, string AppId, string MachineId, string Apikey, string AccountId, string OrderId, string Shopid, int Amount, string Userdata);

        void PayResult(string json);

        /// <summary>
        /// 分享。
        /// </summary>
        void Share(int Type, string Url, string Title, string Message, string Userdata);

        void ShareResult(string json);

        /// <summary>
        /// 同步SDK专用数据。
        /// </summary>
        void SubmitGameData(string data);

        void SubmitGameDataResult(string json);

        /// <summary>
        /// 打开相册选择图片。
        /// </summary>
        void OpenPhotoAlbum();

        void OpenPhotoAlbumResult(string json);

        /// <summary>
        /// 获取广告标识符。
        /// </summary>
        void Idfa();

        void IdfaResult(string json);

        /// <summary>
        /// 退出。
        /// </summary>
        void Exit();

        /// <summary>
        /// 进入后台。
        /// </summary>
        void EnterBackground();

        /// <summary>
        /// 获取跳板参数。
        /// </summary>
        string GetLaunchData();

        /// <summary>
        /// 复制内容到粘贴板。
        /// </summary>
        void CopyToClipboard(string input);

        /// <summary>
        /// 获取粘贴板内容。
        /// </summary>
        string GetClipboardText();

        /// <summary>
        /// 拨打电话。
        /// </summary>
        void RingUp(string phoneNumber);

        /// <summary>
        /// 获取机器码。
        /// </summary>
        string GetMachineCode();

        /// <summary>
        /// 是否已获得权限。
        /// </summary>
        bool HasUserAuthorizedPermission(string permission);

        /// <summary>
        /// 申请权限。
        /// </summary>
        void RequestUserPermission(string permission);
    }
}
