/*
 * Implements the game's SDK interface for Windows, where most services are absent. Clipboard calls
 * use Unity's system copy buffer, and Login, Pay, Share and RingUp fire an SDKDontSupport event
 * through the framework's EventComponent. The remaining requests and callbacks do nothing. Init
 * must run first because it caches that EventComponent. OpenPhotoAlbum shows the native open-file
 * dialog, copies the chosen image into the persistent data path and reports it through
 * OpenFileResultEventHandler.
 */
using GameFramework.Event;
using GameFramework.SDK;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine;

public class WindowsSDKHelper : ISDKHelper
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
    
    public void CopyToClipboard(string input)
    {
        GUIUtility.systemCopyBuffer = input;
    }

    public void EnterBackground()
    {
        
    }

    public void Exit()
    {

    }

    public string GetClipboardText()
    {
        return GUIUtility.systemCopyBuffer;
    }

    public string GetLaunchData()
    {
        // No launch data exists on Windows, so an empty string is returned.
        return "";
    }

    public void Init()
    {
        m_EventComponent = UnityGameFramework.Runtime.GameEntry.GetComponent<UnityGameFramework.Runtime.EventComponent>();
    }

    /// <summary>
    /// 初始化回调
    /// </summary>
    /// <param name="json">SDK回调参数</param>
    public void InitResult(string json)
    {
    }

    public void Login()
    {
        m_EventComponent.Fire(this, new SDKDontSupportEventArgs(this, "SDKDontSupport.windows", "SDKDontSupport.Login"));
    }

    /// <summary>
    /// 登录回调
    /// </summary>
    /// <param name="json">SDK回调参数</param>
    public void LoginResult(string json)
    {
    }

    public void Logout()
    {
    }

    /// <summary>
    /// 登出回调
    /// </summary>
    /// <param name="json">SDK回调参数</param>
    public void LogoutResult(string json)
    {
        
    }

    /// <summary>
    /// Managed copy of the native open-file-name structure; the sequential layout means the fields
    /// must keep exactly this order and these sizes, and Auto charset selects the wide-character
    /// API.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    private class OpenFileName
    {
        public int structSize = 0;
        public IntPtr dlgOwner = IntPtr.Zero;
        public IntPtr instance = IntPtr.Zero;
        public String filter = null;
        public String customFilter = null;
        public int maxCustFilter = 0;
        public int filterIndex = 0;
        public String file = null;
        public int maxFile = 0;
        public String fileTitle = null;
        public int maxFileTitle = 0;
        public String initialDir = null;
        public String title = null;
        public int flags = 0;
        public short fileOffset = 0;
        public short fileExtension = 0;
        public String defExt = null;
        public IntPtr custData = IntPtr.Zero;
        public IntPtr hook = IntPtr.Zero;
        public String templateName = null;
        public IntPtr reservedPtr = IntPtr.Zero;
        public int reservedInt = 0;
        public int flagsEx = 0;
    }

    private class OpenFileDialog
    {
        /// <summary>
        /// GetOpenFileName and GetSaveFileName read the structure and write the user's choice back
        /// into it; they return false on cancel or error.
        /// </summary>
        [DllImport("Comdlg32.dll", SetLastError = true, ThrowOnUnmappableChar = true, CharSet = CharSet.Auto)]
        public static extern bool GetOpenFileName([In, Out] OpenFileName ofn);

        [DllImport("Comdlg32.dll", SetLastError = true, ThrowOnUnmappableChar = true, CharSet = CharSet.Auto)]
        public static extern bool GetSaveFileName([In, Out] OpenFileName ofn);

        public static bool GetOFN([In, Out] OpenFileName ofn)
        {
            return GetOpenFileName(ofn);
        }

        public static bool GetSFN([In, Out] OpenFileName ofn)
        {
            return GetSaveFileName(ofn);
        }
    }


    /// <summary>
    /// Set only by Init, and null before then.
    /// </summary>
    UnityGameFramework.Runtime.EventComponent m_EventComponent;

    public void OpenPhotoAlbum()
    {
        OpenFileName ofn = new OpenFileName();
        // The dialog reads structSize to know which structure layout it was given, so the size is
        // measured from this class.
        ofn.structSize = Marshal.SizeOf(ofn);
        // Filter entries are description and pattern pairs separated by null characters.
        ofn.filter = "图片文件(*.png,*.jpg)\0*.png;*.jpg;";
        // A buffer of 256 null chars that the dialog fills with the chosen full path; maxFile
        // tells the dialog this capacity.
        ofn.file = new string(new char[256]);
        ofn.maxFile = ofn.file.Length;
        ofn.fileTitle = new string(new char[64]);
        ofn.maxFileTitle = ofn.fileTitle.Length;
        ofn.initialDir = Application.streamingAssetsPath.Replace('/', '\\');//默认路径
        ofn.title = "Choose Image";
        ofn.flags = 0x00080000 | 0x00001000 | 0x00000800 | 0x00000008;
        // Returns false on cancel, and then no result event is raised.
        if (OpenFileDialog.GetOpenFileName(ofn))
        {
            string path = CopyImage(ofn.file);
            Debug.Log("select image path:" + path);
            // The braces are passed as format arguments because literal ones would be read as
            // placeholders. For example, a copy at C:/Data/localPhoto.jpg gives
            // {"code":0,"path":"C:/Data/localPhoto.jpg"}.
            string json = string.Format("{0}\"code\":0,\"path\":\"{1}\"{2}", "{", path, "}");
            OpenPhotoAlbumResult(json);
        }
    }

    /// <summary>
    /// Copies the picked image to the fixed file localPhoto.jpg, so each pick replaces the last
    /// one; a failed delete is only logged before WriteAllBytes writes the file.
    /// </summary>
    private string CopyImage(string img)
    {
        string path = Application.persistentDataPath;
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }
        string target = path + @"/localPhoto.jpg";
        if (File.Exists(target))
        {
            try
            {
                File.Delete(target);
            }
            catch (System.Exception ex)
            {
                Debug.Log(ex);
            }
        }
        byte[] bytes = File.ReadAllBytes(img);
        File.WriteAllBytes(target, bytes);
        // Backslashes become forward slashes, so the reported path uses a single separator style.
        return target.Replace(@"\", "/");
    }

    public void OpenPhotoAlbumResult(string json)
    {
        OpenFileResultEventHandler(this, new SDKResultEventArgs(this, json));
    }

    public void Pay(string PayType, string AppId, string MachineId, string Apikey, string AccountId, string OrderId, string Shopid, int Amount, string Userdata)
    {
        m_EventComponent.Fire(this, new SDKDontSupportEventArgs(this, "SDKDontSupport.windows", "SDKDontSupport.Pay"));
    }

    public void PayResult(string json)
    {
    }

    public void Share(int Type, string Url, string Title, string Message, string Userdata)
    {
        m_EventComponent.Fire(this, new SDKDontSupportEventArgs(this, "SDKDontSupport.windows", "SDKDontSupport.Share"));
    }

    public void ShareResult(string json)
    {
    }

    public void SubmitGameData(string data)
    {
    }

    public void SubmitGameDataResult(string json)
    {
    }

    public void SwitchLogin()
    {
    }

    public void SwitchLoginResult(string json)
    {
    }

    public void RingUp(string phoneNumber)
    {
        m_EventComponent.Fire(this, new SDKDontSupportEventArgs(this, "SDKDontSupport.windows", "SDKDontSupport.RingUp"));
    }

    public void Idfa()
    {
    }

    public void IdfaResult(string json)
    {
    }

    public string GetMachineCode()
    {
        // No machine code is available on Windows, so callers receive an empty string.
        return "";
    }
        
    bool ISDKHelper.HasUserAuthorizedPermission(string permission)
    {
        return true;
    }

    void ISDKHelper.RequestUserPermission(string permission)
    {
    }
}
