/*
 * Connects the game's SDK interface to Android through Unity's Java interop. Init looks up the
 * current activity and the SDK component's singleton, and every later request is a Java method
 * call on one of those two objects, so Init must run before any other call. Requests that finish
 * later, such as login, pay or share, get their answer through the matching ...Result method. That
 * method wraps the JSON string in SDKResultEventArgs and raises the matching event. Exit, Idfa and
 * IdfaResult do nothing here.
 */
using GameFramework.SDK;
using System;
using UnityEngine;

public class AndroidSDKHelper : ISDKHelper
{

    /// <summary>
    /// Java SDK object returned by getInstance; it receives the login, logout, switch, pay, share,
    /// data submission, asset and Android id calls. Null until Init runs.
    /// </summary>
    private AndroidJavaObject androidSDKComponent = null;          //android SDK 组件
	/// <summary>
	/// Unity's current Android activity; it receives the launch data, clipboard, background, album
	/// and dialing calls, and supplies the "phone" system service. Null until Init runs.
	/// </summary>
	private AndroidJavaObject androidContext = null;            //android 当前活动
	private AndroidJavaObject pygameSDKWrapper = null;

    public AndroidSDKHelper()
    {
        // Each construction overwrites the static Instance, so it refers to the most recently
        // created helper.
        Instance = this;
    }

    /// <summary>
    /// SDK对象实例
    /// </summary>
	public static AndroidSDKHelper Instance;

    /// <summary>
    /// 退出操作回调
    /// </summary>
    public void Exit()
    {
    }

    public event EventHandler<SDKResultEventArgs> InitResultEventHandler;

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        //获取本机活动
        using (AndroidJavaClass androidJc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            // The using block disposes only the class handle; the activity object it returned
            // stays in the field.
            androidContext = androidJc.GetStatic<AndroidJavaObject>("currentActivity");
        }

        //获取本机jar中去SDK对象
        using (AndroidJavaClass androidJc = new AndroidJavaClass("com.pelmelio.fishworld.SDKComponent"))
        {
            androidSDKComponent = androidJc.CallStatic<AndroidJavaObject>("getInstance");
        }

        // Starts the SDK's own initialisation; its outcome comes back later through InitResult,
        // not as a return value.
        androidSDKComponent.Call("Init");
    }


    public event EventHandler<SDKResultEventArgs> LoginResultEventHandler;

    /// <summary>
    /// 初始化回调
    /// </summary>
    /// <param name="json">SDK回调参数</param>
    public void InitResult(string json)
    {
        // The event is invoked directly, so a handler must be subscribed before the SDK answers,
        // or a NullReferenceException is thrown.
        InitResultEventHandler(this, new SDKResultEventArgs(this, json));
    }

    /// <summary>
    /// 登录
    /// </summary>
    public void Login()
    {
        androidSDKComponent.Call("Login");
    }

    /// <summary>
    /// 登录回调
    /// </summary>
    /// <param name="json">SDK回调参数</param>
    public void LoginResult(string json)
    {
        LoginResultEventHandler(this, new SDKResultEventArgs(this, json));
    }



    /// <summary>
    /// 登出
    /// </summary>
    public void Logout()
    {
        androidSDKComponent.Call("Logout");
    }

    /// <summary>
    /// 跳板参数
    /// </summary>
    /// <returns></returns>
    public string GetLaunchData()
    {
        return androidContext.Call<string>("GetLaunchData");
    }

    /// <summary>
    /// 复制内容到粘贴板
    /// </summary>
    /// <param name="input"></param>
    public void CopyToClipboard(string input)
    {
        androidContext.Call("CopyTextToClipboard", input);
    }

    /// <summary>
    /// 获取粘贴板内容
    /// </summary>
    /// <returns></returns>
    public string GetClipboardText()
    {
        return androidContext.Call<string>("GetClipboardText");
    }

    public event EventHandler<SDKResultEventArgs> SwitchLoginResultEventHandler;
    public event EventHandler<SDKResultEventArgs> LogoutResultEventHandler;

    /// <summary>
    /// 登出回调
    /// </summary>
    /// <param name="json">SDK回调参数</param>
    public void LogoutResult(string json)
    {
        LogoutResultEventHandler(this, new SDKResultEventArgs(this, json));
    }

    public event EventHandler<SDKResultEventArgs> SubmitGameDataResultEventHandler;
    public event EventHandler<SDKResultEventArgs> PayResultEventHandler;

    /// <summary>
    /// 支付
    /// </summary>
    public void Pay(string PayType, string AppId, string MachineId, string Apikey, string AccountId, string OrderId, string Shopid, int Amount, string Userdata)
    {
        // Arguments are passed by position, so their order and types, including Amount as an int,
        // must match the Java Pay method; the outcome arrives through PayResult.
        androidSDKComponent.Call("Pay", PayType, AppId, MachineId, Apikey, AccountId, OrderId, Shopid, Amount, Userdata);
    }

    /// <summary>
    /// 支付回调
    /// </summary>
    /// <param name="json">SDK回调参数</param>
    public void PayResult(string json)
    {
        PayResultEventHandler.Invoke(this, new SDKResultEventArgs(this, json));
    }
    public event EventHandler<SDKResultEventArgs> ShareResultEventHandler;

    /// <summary>
    /// 分享
    /// </summary>
    /// <param name="Type">分享类型</param>
    /// <param name="Url">分享地址</param>
    /// <param name="Title">分享标题</param>
    /// <param name="Message">分享介绍</param>
    public void Share(int Type, string Url, string Title, string Message, string Userdata)
    {
        androidSDKComponent.Call("Share", Type, Url, Title, Message, Userdata);
    }

    /// <summary>
    /// 分享回调
    /// </summary>
    /// <param name="json">SDK回调参数</param>
    public void ShareResult(string json)
    {
        ShareResultEventHandler.Invoke(this, new SDKResultEventArgs(this, json));
    }

    /// <summary>
    /// 同步SDK专用数据
    /// </summary>
    /// <param name="data">SDK发送数据</param>
    public void SubmitGameData(string data)
    {
        androidSDKComponent.Call("SubmitGameData", data);
    }

    /// <summary>
    /// 同步SDK专用数据回调
    /// </summary>
    /// <param name="json">SDK回调参数</param>
    public void SubmitGameDataResult(string json)
    {
        SubmitGameDataResultEventHandler.Invoke(this, new SDKResultEventArgs(this, json));
    }

    /// <summary>
    /// 切换账户
    /// </summary>
    public void SwitchLogin()
    {
        androidSDKComponent.Call("SwitchLogin");
    }

    /// <summary>
    /// 进入后台
    /// </summary>
    public void EnterBackground()
    {
        androidContext.Call("EnterBackground");
    }

    /// <summary>
    /// 切换账户回调
    /// </summary>
    /// <param name="json">SDK回调参数</param>
    public void SwitchLoginResult(string json)
    {
        SwitchLoginResultEventHandler(this, new SDKResultEventArgs(this, json));
    }

    public void OpenPhotoAlbum()
    {
        androidContext.Call("OpenAlbum");
    }

    public void OpenPhotoAlbumResult(string json)
    {
        // An album pick is reported on OpenFileResultEventHandler, the same event the other
        // platform helpers raise for a chosen file.
        OpenFileResultEventHandler(this, new SDKResultEventArgs(this, json));
    }

    public event EventHandler<SDKResultEventArgs> OpenFileResultEventHandler;

    public void RingUp(string phoneNumber)
    {
        androidContext.Call("RingUp", phoneNumber);
    }

    public event EventHandler<SDKResultEventArgs> IdfaResultEventHandler;

    public void Idfa()
    {
    }

    public void IdfaResult(string json)
    {

    }

    /// <summary>
    /// 检查本地Asset是否存在
    /// </summary>
    /// <param name="filePath"></param>
    /// <returns></returns>
    public bool AssetExists(string filePath)
    {
        // Asks the Java side whether the path exists among the packaged assets, which on Android
        // are stored inside the APK rather than as plain files.
        return androidSDKComponent.Call<bool>("AssetExists", filePath);
    }

    /// <summary>
    /// 读取 assets 内部文件
    /// </summary>
    /// <param name="filePath"></param>
    public byte[] AssetRead(string filePath)
    {
        return androidSDKComponent.Call<byte[]>("AssetRead", filePath);
    }

    /// <summary>
    /// Falls back in order: the device id from the activity's "phone" system service, then the
    /// SDK's getAndroidId, then Unity's SystemInfo.deviceUniqueIdentifier. A null or empty value at
    /// any step moves on to the next one.
    /// </summary>
    public string GetMachineCode()
    {
        string deviceId = null;
        try
        {
            deviceId = androidContext.Call<AndroidJavaObject>("getSystemService", new object[] { "phone" }).Call<string>("getDeviceId", new object[] { });
            if (string.IsNullOrEmpty(deviceId))
            {
                deviceId = androidSDKComponent.Call<string>("getAndroidId");
            }
            if (string.IsNullOrEmpty(deviceId))
            {
                deviceId = SystemInfo.deviceUniqueIdentifier;
            }
        }
        catch
        {
            // If the phone-service lookup throws, only the Android id is retried here, and its own
            // exception is swallowed; the check below still supplies Unity's identifier.
            try
            {
                if (string.IsNullOrEmpty(deviceId))
                {
                    deviceId = androidSDKComponent.Call<string>("getAndroidId");
                }
            }
            catch
            {

            }
        }
        if (string.IsNullOrEmpty(deviceId))
        {
            deviceId = SystemInfo.deviceUniqueIdentifier;
        }

        Debug.Log("Deviceid:" + deviceId);
        return deviceId;
    }
    bool ISDKHelper.HasUserAuthorizedPermission(string permission)
    {
        // Delegates to Unity's Android permission API; the iOS and Windows helpers always answer
        // true instead.
        return UnityEngine.Android.Permission.HasUserAuthorizedPermission(permission);
    }

    void ISDKHelper.RequestUserPermission(string permission)
    {
        UnityEngine.Android.Permission.RequestUserPermission(permission);
    }
}
