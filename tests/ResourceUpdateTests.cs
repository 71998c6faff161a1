/*
 * Checks resource updates in package mode against a local HTTP server that serves files from the
 * test's Update folder. The constructor picks a free loopback port, starts the listener and a
 * background Serve thread, and points the resource component at that prefix. It also points the
 * read-write path at a fresh folder and records each successful download path. A test can put a
 * file in m_CorruptOnce so the next response for it has one byte flipped, which exercises the
 * length and hash checks. RunUntilIdle advances frames until no updates are running or waiting and
 * Lua's step field is nil, with a ten-second limit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GameFramework.Resource;
using LuaInterface;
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
        /// <summary>
        /// Names of every file the server was asked for, in order.
        /// </summary>
        private readonly HttpListener m_Server = new HttpListener();
        private readonly List<string> m_Requests = new List<string>();
        /// <summary>
        /// Files whose next response is corrupted. Each name is removed once it has been used.
        /// </summary>
        private readonly HashSet<string> m_CorruptOnce = new HashSet<string>();
        /// <summary>
        /// Download URIs with the server prefix cut off, such as Res/Note.txt.gz.
        /// </summary>
        private readonly List<string> m_Downloads = new List<string>();
        /// <summary>
        /// A unique folder per test, deleted in Dispose if it was created.
        /// </summary>
        private readonly string m_ReadWritePath = Path.Combine(Path.GetTempPath(), "res-" + Guid.NewGuid().ToString("N"));
        private readonly ResourceComponent m_Resource;

        public ResourceUpdateTests() : base("Scripts/Resource")
        {
            m_Resource = GameEntry.GetComponent<ResourceComponent>();
            // A listener on port 0 reveals a free port, which HttpListener then takes.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string uri = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            m_Server.Prefixes.Add(uri);
            m_Server.Start();
            // Runs as a background thread, so a blocked GetContext does not keep the process
            // alive.
            new Thread(Serve) { IsBackground = true }.Start();

            GameEntry.GetComponent<BaseComponent>().EditorResourceMode = false;
            Application.streamingAssetsPath = AppContext.BaseDirectory + "Package";
            Application.persistentDataPath = m_ReadWritePath;
            // The update prefix is a private serialized field, so it is set directly.
            Engine.SetSerializedField(m_Resource, "m_UpdatePrefixUri", uri);
            GameEntry.GetComponent<EventComponent>().Subscribe(UnityGameFramework.Runtime.DownloadSuccessEventArgs.EventId, (sender, e) => m_Downloads.Add(((UnityGameFramework.Runtime.DownloadSuccessEventArgs)e).DownloadUri.Substring(uri.Length)));
            Scene.Run(1);
        }

        public override void Dispose()
        {
            base.Dispose();
            m_Server.Close();
            // Resets both paths before deleting the folder the component was pointed at.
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
                    // Blocks until a request arrives. Closing the listener makes it throw, which
                    // ends the thread.
                    context = m_Server.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }

                string name = context.Request.Url.AbsolutePath.TrimStart('/');
                // The request path names a file under the Update folder.
                byte[] body = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Update", name));
                // The request list and the corrupt set are also used from the test thread.
                lock (m_Requests)
                {
                    m_Requests.Add(name);
                    if (m_CorruptOnce.Remove(name))
                    {
                        // Flipping every bit of the middle byte keeps the length the same but
                        // breaks the hash check.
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
            // Stops when nothing is updating or waiting and Lua has cleared step, or after ten
            // seconds.
            for (DateTime end = DateTime.UtcNow.AddSeconds(10); (m_Resource.UpdatingCount + m_Resource.UpdateWaitingCount > 0 || Main["step"] != null) && DateTime.UtcNow < end; Thread.Sleep(1))
            {
                Scene.Run(1);
            }

            Scene.Run(1);
        }

        [Fact]
        public void LuaUpdatesChangedResourcesIntoTheReadWritePath()
        {
            // Note's first download is corrupted, so it has to be fetched twice.
            m_CorruptOnce.Add("Res/Note.txt.gz");
            // The Lua Update function receives the version list values. The last four are the same
            // ones the next test passes to UpdateVersionList.
            Main.GetLuaFunction("Update").Call(2, 236, -1256703643, 154, -1501287992);
            RunUntilIdle();
            Main.GetLuaFunction("Load").Call("Assets/Res/Panel.prefab");
            Scene.Run(2);

            // In the Check entry, 5 of 14 bytes gives 0.36 and the extra group has nothing yet.
            // After the update both groups reach 1.00.
            Assert.Equal("Init 1 1;Check 2 2 base false 1/2 5/14 0.36 extra false 0/1 0/353 0.00;Updated 0 base true 2/2 14/14 1.00 extra true 1/1 353/353 1.00;"
                + "Dependency Assets/Res/Panel.prefab Assets/Res/Old.txt 1/1;Loaded Assets/Res/Panel.prefab Panel (UnityEngine.GameObject) user;", Main.GetStringField("log"));
            Assert.Equal("new note\n", File.ReadAllText(Path.Combine(m_ReadWritePath, "Res/Note.txt")));
            m_Downloads.Sort(StringComparer.Ordinal);
            // Sorted ordinally. Note appears twice because its first copy failed the check.
            Assert.Equal(new[] { "Res/Note.txt.gz", "Res/Note.txt.gz", "Res/Panel.prefab.gz", "VersionList.txt.gz" }, m_Downloads.ToArray());
            // The corrupt file is retried once, with a warning rather than an error.
            Assert.Contains(("Update 'Res/Note.txt' failure: zip length or hash code is wrong; retry 1.", LogType.Warning), EngineLog);
        }

        [Fact]
        public void UpdateRejectsDownloadsOfTheWrongLengthOrHash()
        {
            m_Resource.SetResourceMode(ResourceMode.Updatable);
            m_Resource.InitResources();
            // With no retries, a corrupt download fails for good.
            m_Resource.UpdateRetryCount = 0;
            // The length 235 is rejected with an error, so the internal version stays 1.
            m_Resource.UpdateVersionList(235, -1256703643, 154, -1501287992);
            RunUntilIdle();
            Assert.Equal(1, m_Resource.InternalResourceVersion);
            Assert.Contains(("Update 'VersionList.txt' failure: length or hash code is wrong.", LogType.Error), EngineLog);

            // With 236 the version list is accepted.
            m_Resource.UpdateVersionList(236, -1256703643, 154, -1501287992);
            RunUntilIdle();
            m_Resource.CheckResources();
            // Panel's only download will be corrupted.
            m_CorruptOnce.Add("Res/Panel.prefab.gz");
            m_Resource.UpdateResources();
            RunUntilIdle();
            // Note was updated, but Panel was not and nothing was written for it.
            Assert.Equal((true, false), (m_Resource.ResourceExist("Res/Note.txt"), m_Resource.ResourceExist("Res/Panel.prefab")));
            Assert.False(File.Exists(Path.Combine(m_ReadWritePath, "Res/Panel.prefab")));
            // A single request for Panel shows that no retry was made.
            Assert.Single(m_Requests.FindAll(r => r == "Res/Panel.prefab.gz"));
        }

        [Fact]
        public void LuaLoadsTheCurrentVariantThroughItsDecryptCallback()
        {
            // Selects the zh variant. Lua's decrypt callback runs for the resource before the text
            // asset is loaded.
            Main.GetLuaFunction("Decrypt").Call("zh", "Assets/Res/Greeting.txt");
            Scene.Run(2);
            Assert.Equal("Exist true 27;Decrypt Res/Greeting.txt zh true;Loaded Assets/Res/Greeting.txt Greeting (UnityEngine.TextAsset) user;", Main.GetStringField("log"));
            // The loaded text is the decrypted content.
            Assert.Equal("NI HAO\n", ((TextAsset)Main.GetTable<LuaTable>("assets")["Assets/Res/Greeting.txt"]).text);
        }
    }
}
