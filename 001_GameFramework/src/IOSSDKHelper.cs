/*
 * Implements the game's SDK interface on iOS by passing each request to a native function linked
 * into the app ("__Internal"), so every EntryPoint name must match a symbol the native plug-in
 * exports. Native code reports later outcomes through the public ...Result methods. Each of these
 * wraps the JSON string in SDKResultEventArgs and raises the matching event, which needs a
 * subscriber before the reply arrives. EnterBackground and RequestUserPermission do nothing, and
 * permission checks always succeed.
 */
using GameFramework.Event;
using GameFramework.SDK;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityGameFramework.Runtime;

public class IOSSDKHelper : ISDKHelper
{
    public event EventHandler<SDKResultEventArgs> InitResultEventHandler;
    public event EventHandler<SDKResultEventArgs> LoginResultEventHandler;
    public event EventHandler<SDKResultEventArgs> SwitchLoginResultEventHandler;
    public event EventHandler<SDKResultEventArgs> LogoutResultEventHandler;
    public event EventHandler<SDKResultEventArgs> SubmitGameDataResultEventHandler;
    public event EventHandler<SDKResultEventArgs> PayResultEventHandler;
    public event EventHandler<SDKResultEventArgs> ShareResultEventHandler;
    public event EventHandler<SDKResultEventArgs> OpenFileResultEventHandler;
    public event EventHandler<SDKResultEventArgs> IdfaResultEventHandler;

    [DllImport("__Internal" ,EntryPoint = "iPhoneExit")]
    private static extern void iPhoneExit();

    public void Exit()
    {
        // No managed logic is added; the native side handles the whole shutdown.
        iPhoneExit();
    }

    [DllImport("__Internal" ,EntryPoint = "iPhoneGetLaunchData")]
    private static extern string iPhoneGetLaunchData();

    public string GetLaunchData()
    {
        return iPhoneGetLaunchData();
    }

    [DllImport("__Internal" ,EntryPoint = "iPhoneCopyToClipboard")]
    private static extern void iPhoneCopyToClipboard(string input);

    /// <summary>
    /// 复制内容到粘贴板
    /// </summary>
    /// <param name="input"></param>
    public void CopyToClipboard(string input)
    {
        iPhoneCopyToClipboard(input);
    }

    [DllImport("__Internal" ,EntryPoint = "iPhoneGetClipboardText")]
    private static extern string iPhoneGetClipboardText();

    /// <summary>
    /// 获取粘贴板内容
    /// </summary>
    /// <returns></returns>
    public string GetClipboardText()
    {
        return iPhoneGetClipboardText();
    }

    [DllImport("__Internal" ,EntryPoint = "iPhoneInit")]
    private static extern void iPhoneInit();

    /// <summary>
    /// 初始化SDK
    /// </summary>
    public void Init()
    {
        iPhoneInit();
    }

    public void InitResult(string json)
    {
        InitResultEventHandler(this, new SDKResultEventArgs(this, json));
    }

    /// <summary>
    /// Login calls the native WXLogin symbol, and its reply is expected through LoginResult.
    /// </summary>
    [DllImport("__Internal" ,EntryPoint = "WXLogin")]
    private static extern void WXLogin();

    public void Login()
    {
        WXLogin();
    }

    public void LoginResult(string json)
    {
        LoginResultEventHandler(this, new SDKResultEventArgs(this, json));
    }

    [DllImport("__Internal" ,EntryPoint = "iPhoneLogout")]
    private static extern void iPhoneLogout();

    public void Logout()
    {
        iPhoneLogout();
    }

    public void LogoutResult(string json)
    {
        LogoutResultEventHandler(this, new SDKResultEventArgs(this, json));
    }

    /// <summary>
    /// Parameter order and types must line up exactly with the native Payment function; Amount is
    /// passed as a plain int and the strings are marshalled as native strings.
    /// </summary>
    [DllImport("__Internal" ,EntryPoint = "Payment")]
    private static extern void Payment(string PayType, string AppId, string MachineId, string Apikey, string AccountId, string OrderId, string Shopid, int Amount, string Userdata);

    public void Pay(string PayType, string AppId, string MachineId, string Apikey, string AccountId, string OrderId, string Shopid, int Amount, string Userdata)
    {
        Payment(PayType, AppId, MachineId, Apikey, AccountId, OrderId, Shopid, Amount, Userdata);
    }

    public void PayResult(string json)
    {
        PayResultEventHandler(this, new SDKResultEventArgs(this, json));
    }

    /// <summary>
    /// Sharing, like login, uses a WX-prefixed native symbol; the result comes back through
    /// ShareResult.
    /// </summary>
    [DllImport("__Internal" ,EntryPoint = @"WXShare")]
    private static extern void WXShare(int Type, string Url, string Title, string Message, string Userdata);

    public void Share(int Type, string Url, string Title, string Message, string Userdata)
    {
        WXShare(Type, Url, Title, Message, Userdata);
    }

    public void ShareResult(string json)
    {
        ShareResultEventHandler(this, new SDKResultEventArgs(this, json));
    }

    [DllImport("__Internal" ,EntryPoint = "iPhoneSubmitGameData")]
    private static extern void iPhoneSubmitGameData(string data);

    /// <summary>
    /// 同步SDK专用数据
    /// </summary>
    /// <param name="data">SDK发送数据</param>
    public void SubmitGameData(string data)
    {
        iPhoneSubmitGameData(data);
    }

    public void SubmitGameDataResult(string json)
    {
        SubmitGameDataResultEventHandler(this, new SDKResultEventArgs(this, json));
    }

    [DllImport("__Internal" ,EntryPoint = "iPhoneSwitchLogin")]
    private static extern void iPhoneSwitchLogin();

    public void SwitchLogin()
    {
        iPhoneSwitchLogin();
    }

    /// <summary>
    /// Nothing happens on iOS when the game moves to the background.
    /// </summary>
    public void EnterBackground()
    {
                
    }

    public void SwitchLoginResult(string json)
    {
        SwitchLoginResultEventHandler(this, new SDKResultEventArgs(this, json));
    }

    [DllImport("__Internal", EntryPoint = "iPhoneOpenPhotoAlbum")]
    private static extern void iPhoneOpenPhotoAlbum();

    public void OpenPhotoAlbum()
    {
        iPhoneOpenPhotoAlbum();
    }

    /// <summary>
    /// The photo picked through iPhoneOpenPhotoAlbum is reported on OpenFileResultEventHandler.
    /// </summary>
    public void OpenPhotoAlbumResult(string json)
    {
        OpenFileResultEventHandler(this, new SDKResultEventArgs(this, json));
    }

    [DllImport("__Internal", EntryPoint = "Dialing")]
    private static extern void Dialing(string phoneNumber);

    public void RingUp(string phoneNumber)
    {
        Dialing(phoneNumber);
    }

    /// <summary>
    /// With no EntryPoint, the native symbol is looked up under the method's own name, GetIdfa; the
    /// answer arrives through IdfaResult.
    /// </summary>
    [DllImport("__Internal")]
    private static extern void GetIdfa();

    public void Idfa()
    {
        GetIdfa();
    }

    public void IdfaResult(string json)
    {
        IdfaResultEventHandler(this, new SDKResultEventArgs(this, json));
    }

    /// <summary>
    /// The machine code is whatever native getDeviceId returns; unlike Android, there is no managed
    /// fallback.
    /// </summary>
    [DllImport("__Internal", EntryPoint = "getDeviceId")]
    private static extern string getDeviceId();

    public string GetMachineCode()
    {
        return getDeviceId();
    }

    bool ISDKHelper.HasUserAuthorizedPermission(string permission)
    {
        // Reports every permission as granted; the matching request method is empty.
        return true;
    }

    void ISDKHelper.RequestUserPermission(string permission)
    {
    }

}
