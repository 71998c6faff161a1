using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GameFramework.Resource;
using UnityEngine;
using UnityGameFramework.Runtime;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Package mode: the read-only path is tests/Package, the update folder tests/Update is served over
    /// HTTP on 127.0.0.1 and the read-write path is a fresh folder.
    /// </summary>
    public class ResourceUpdateTests : SceneTest
    {
        private readonly HttpListener m_Server = new HttpListener();
        private readonly List<string> m_Requests = new List<string>();
        private readonly HashSet<string> m_CorruptOnce = new HashSet<string>();
        private readonly List<string> m_Downloads = new List<string>();
        private readonly string m_ReadWritePath = Path.Combine(Path.GetTempPath(), "res-" + Guid.NewGuid().ToString("N"));
        private readonly ResourceComponent m_Resource;

        public ResourceUpdateTests()
        {
            m_Resource = GameEntry.GetComponent<ResourceComponent>();
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string uri = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            m_Server.Prefixes.Add(uri);
            m_Server.Start();
            new Thread(Serve) { IsBackground = true }.Start();

            GameEntry.GetComponent<BaseComponent>().EditorResourceMode = false;
            Application.streamingAssetsPath = AppContext.BaseDirectory + "Package";
            Application.persistentDataPath = m_ReadWritePath;
            Engine.SetSerializedField(m_Resource, "m_UpdatePrefixUri", uri);
            GameEntry.GetComponent<EventComponent>().Subscribe(UnityGameFramework.Runtime.DownloadSuccessEventArgs.EventId, (sender, e) => m_Downloads.Add(((UnityGameFramework.Runtime.DownloadSuccessEventArgs)e).DownloadUri.Substring(uri.Length)));
            Scene.Run(1);
            m_Resource.SetResourceMode(ResourceMode.Updatable);
            m_Resource.InitResources();
        }

        public override void Dispose()
        {
            base.Dispose();
            m_Server.Close();
            Application.streamingAssetsPath = Application.persistentDataPath = Path.GetTempPath();
            if (Directory.Exists(m_ReadWritePath))
            {
                Directory.Delete(m_ReadWritePath, true);
            }
        }

        private void Serve()
        {
            while (m_Server.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = m_Server.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }

                string name = context.Request.Url.AbsolutePath.TrimStart('/');
                byte[] body = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Update", name));
                lock (m_Requests)
                {
                    m_Requests.Add(name);
                    if (m_CorruptOnce.Remove(name))
                    {
                        body[body.Length / 2] ^= 0xFF;
                    }
                }

                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private void RunUntilIdle()
        {
            Scene.Run(1);
            for (DateTime end = DateTime.UtcNow.AddSeconds(10); m_Resource.UpdatingCount + m_Resource.UpdateWaitingCount > 0 && DateTime.UtcNow < end; Thread.Sleep(1))
            {
                Scene.Run(1);
            }

            Scene.Run(1);
        }

        private void UpdateVersionList(int length)
        {
            Assert.Equal(CheckVersionListResult.NeedUpdate, m_Resource.CheckVersionList(2));
            m_Resource.UpdateVersionList(length, -1256703643, 154, -1501287992);
            RunUntilIdle();
        }

        [Fact]
        public void UpdateDownloadsChangedResourcesIntoTheReadWritePath()
        {
            m_CorruptOnce.Add("Res/Note.txt.gz");
            UpdateVersionList(236);
            Assert.Equal((2, "1.0"), (m_Resource.InternalResourceVersion, m_Resource.ApplicableGameVersion));
            m_Resource.CheckResources();
            Assert.Equal((3, 2, 2), (m_Resource.ResourceCount, m_Resource.ResourceGroupCount, m_Resource.UpdateWaitingCount));
            Assert.Equal((2, 1, 14, 5), (m_Resource.GetResourceGroupResourceCount("base"), m_Resource.GetResourceGroupReadyResourceCount("base"), m_Resource.GetResourceGroupTotalLength("base"), m_Resource.GetResourceGroupTotalReadyLength("base")));
            Assert.Equal(5f / 14f, m_Resource.GetResourceGroupProgress("base"));
            Assert.False(m_Resource.GetResourceGroupReady("extra"));

            m_Resource.UpdateResources();
            RunUntilIdle();
            Assert.True(m_Resource.GetResourceGroupReady("base") && m_Resource.GetResourceGroupReady("extra"));
            Assert.Equal(1f, m_Resource.GetResourceGroupProgress("base"));
            Assert.Equal("new note\n", File.ReadAllText(Path.Combine(m_ReadWritePath, "Res/Note.txt")));
            m_Downloads.Sort(StringComparer.Ordinal);
            Assert.Equal(new[] { "Res/Note.txt.gz", "Res/Note.txt.gz", "Res/Panel.prefab.gz", "VersionList.txt.gz" }, m_Downloads.ToArray());
            Assert.Contains(("Update 'Res/Note.txt' failure: zip length or hash code is wrong; retry 1.", LogType.Warning), EngineLog);
            Assert.Equal(CheckVersionListResult.Updated, m_Resource.CheckVersionList(2));

            List<string> dependencies = new List<string>();
            object panel = null;
            m_Resource.LoadAsset("Assets/Res/Panel.prefab", new LoadAssetCallbacks((name, asset, duration, userData) => panel = asset, null, null,
                (name, dependency, loaded, total, userData) => dependencies.Add(dependency + " " + loaded + "/" + total)));
            Scene.Run(2);
            Assert.Equal("Panel", Assert.IsType<GameObject>(panel).name);
            Assert.Equal(new[] { "Assets/Res/Old.txt 1/1" }, dependencies.ToArray());
        }

        [Fact]
        public void UpdateRejectsDownloadsOfTheWrongLengthOrHash()
        {
            m_Resource.UpdateRetryCount = 0;
            UpdateVersionList(235);
            Assert.Equal(1, m_Resource.InternalResourceVersion);
            Assert.Contains(("Update 'VersionList.txt' failure: length or hash code is wrong.", LogType.Error), EngineLog);

            UpdateVersionList(236);
            m_Resource.CheckResources();
            m_CorruptOnce.Add("Res/Panel.prefab.gz");
            m_Resource.UpdateResources();
            RunUntilIdle();
            Assert.Equal((true, false), (m_Resource.ResourceExist("Res/Note.txt"), m_Resource.ResourceExist("Res/Panel.prefab")));
            Assert.False(File.Exists(Path.Combine(m_ReadWritePath, "Res/Panel.prefab")));
            Assert.Single(m_Requests.FindAll(r => r == "Res/Panel.prefab.gz"));
        }

        [Fact]
        public void PackageModeLoadsTheCurrentVariantThroughTheDecryptCallback()
        {
            List<string> decrypted = new List<string>();
            m_Resource.SetCurrentVariant("zh");
            m_Resource.SetDecryptResourceCallback((name, variant, loadType, length, hashCode, storageInReadOnly, bytes) =>
            {
                decrypted.Add(name + "." + variant + " " + storageInReadOnly);
                return Encoding.UTF8.GetBytes(Encoding.UTF8.GetString(bytes).ToUpperInvariant());
            });
            Assert.Equal((true, 27), (m_Resource.ResourceExist("Res/Greeting.txt", "zh"), m_Resource.GetResourceZipLength("Res/Greeting.txt", "zh")));

            object text = null;
            m_Resource.LoadAsset("Assets/Res/Greeting.txt", new LoadAssetCallbacks((name, asset, duration, userData) => text = asset));
            Scene.Run(2);
            Assert.Equal("NI HAO\n", Assert.IsType<TextAsset>(text).text);
            Assert.Equal(new[] { "Res/Greeting.txt.zh True" }, decrypted.ToArray());
        }
    }
}
