/*
 * Checks which SDK helper the SDK component picks for the platform and how each helper behaves. On
 * the desktop path the clipboard works, and Login and Pay raise SDKDontSupport events. On Android
 * the helper calls a faked Java SDK. AndroidJavaObject records these calls and returns canned
 * answers, set through Answers or AndroidJavaClass.Statics.Answers. Dispose sets the platform back
 * to LinuxPlayer before the scene quits, since the Android tests change it.
 */
using System;
using System.Collections.Generic;
using GameFramework.SDK;
using UnityEngine;
using UnityGameFramework.Runtime;
using Xunit;

namespace Tests
{
    public class SdkTests : SceneTest
    {
        public override void Dispose()
        {
            Application.platform = RuntimePlatform.LinuxPlayer;
            base.Dispose();
        }

        [Fact]
        public void DesktopHelperUsesTheClipboardAndReportsWhatItDoesNotSupport()
        {
            List<string> unsupported = new List<string>();
            // Records the feature key of every unsupported call.
            GameEntry.GetComponent<EventComponent>().Subscribe(SDKDontSupportEventArgs.EventId, (sender, e) => unsupported.Add(((SDKDontSupportEventArgs)e).FeatureKey));
            Scene.Run(1);
            ISDKHelper sdk = GameEntry.GetComponent<SDKComponent>().SDKHelper;
            // Without Android set, the component chooses WindowsSDKHelper.
            Assert.IsType<WindowsSDKHelper>(sdk);

            sdk.CopyToClipboard("room 42");
            Assert.Equal("room 42", sdk.GetClipboardText());
            sdk.Login();
            sdk.Pay("wx", "app", "machine", "key", "account", "order", "shop", 600, "data");
            // The unsupported events are checked after a frame has passed.
            Scene.Run(1);
            Assert.Equal(new[] { "SDKDontSupport.Login", "SDKDontSupport.Pay" }, unsupported);
        }

        [Fact]
        public void AndroidHelperCallsTheJavaSdkAndRaisesItsResults()
        {
            AndroidJavaObject activity = new AndroidJavaObject("activity");
            AndroidJavaObject javaSdk = new AndroidJavaObject("sdk");
            // Static calls answer by member name, here with the current activity and the Java SDK
            // instance.
            AndroidJavaClass.Statics.Answers["currentActivity"] = activity;
            AndroidJavaClass.Statics.Answers["getInstance"] = javaSdk;
            // Set before the frame, so the component sees Android when it picks its helper.
            Application.platform = RuntimePlatform.Android;
            Scene.Run(1);
            ISDKHelper sdk = GameEntry.GetComponent<SDKComponent>().SDKHelper;
            // The Android helper is a shared instance rather than a new object.
            Assert.Same(AndroidSDKHelper.Instance, sdk);

            List<string> results = new List<string>();
            sdk.PayResultEventHandler += (sender, e) => results.Add("pay " + e.Json);
            sdk.LoginResultEventHandler += (sender, e) => results.Add("login " + e.Json);
            sdk.Login();
            sdk.Pay("wx", "app", "machine", "key", "account", "order", "shop", 600, "data");
            Scene.Run(1);
            // The fake records Init and then the two calls, in order.
            Assert.Equal(new[] { "Init", "Login", "Pay" }, javaSdk.Calls.ConvertAll(c => c.Member));
            // The eighth Pay argument, 600, reaches Java unchanged.
            Assert.Equal(600, javaSdk.Calls[2].Args[7]);
            // Nothing is raised until a result message arrives.
            Assert.Empty(results);
            // The platform's result message reaches the SDK component.
            GameEntry.GetComponent<SDKComponent>().LoginResult("{\"code\":0}");
            // Results can also be fed straight to the helper.
            sdk.PayResult("{\"code\":-1}");
            Assert.Equal(new[] { "login {\"code\":0}", "pay {\"code\":-1}" }, results);

            Assert.False(sdk.HasUserAuthorizedPermission("android.permission.RECORD_AUDIO"));
            sdk.RequestUserPermission("android.permission.RECORD_AUDIO");
            // Once requested, the permission reports as granted.
            Assert.True(sdk.HasUserAuthorizedPermission("android.permission.RECORD_AUDIO"));
        }

        [Fact]
        public void AndroidMachineCodeFallsBackToTheAndroidIdThenTheDeviceId()
        {
            AndroidJavaObject activity = new AndroidJavaObject("activity");
            AndroidJavaObject javaSdk = new AndroidJavaObject("sdk");
            AndroidJavaObject phone = new AndroidJavaObject("phone");
            AndroidJavaClass.Statics.Answers["currentActivity"] = activity;
            AndroidJavaClass.Statics.Answers["getInstance"] = javaSdk;
            // Built directly, without the component, and initialised against the fakes.
            AndroidSDKHelper sdk = new AndroidSDKHelper();
            sdk.Init();

            // No telephony service: the device id stands.
            Assert.Equal(SystemInfo.deviceUniqueIdentifier, sdk.GetMachineCode());
            // A function answer decides per call: only the phone service name returns the
            // telephony fake.
            activity.Answers["getSystemService"] = (Func<object[], object>)(args => (string)args[0] == "phone" ? phone : null);
            phone.Answers["getDeviceId"] = "imei-1";
            // A non-empty telephony device id takes priority.
            Assert.Equal("imei-1", sdk.GetMachineCode());
            phone.Answers["getDeviceId"] = "";
            javaSdk.Answers["getAndroidId"] = "android-2";
            // An empty device id falls back to the Android id.
            Assert.Equal("android-2", sdk.GetMachineCode());
            javaSdk.Answers["getAndroidId"] = null;
            // With neither id available, the machine code is the engine's device identifier.
            Assert.Equal(SystemInfo.deviceUniqueIdentifier, sdk.GetMachineCode());
        }
    }
}
