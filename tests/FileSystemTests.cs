/*
 * Checks the file system module end to end: a write and several reads go through its loader
 * agents, and each start, progress, success or failure event is recorded as a short string in
 * m_Events so whole sequences can be compared. Each test gets a fresh temporary persistent data
 * folder, set before any file is touched and deleted in Dispose after the scene quits. Frames are
 * advanced with Scene.Run. Progress is reported once per 1 MiB block, so the event positions and
 * byte counts in the assertions follow from the file sizes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GameFramework;
using GameFramework.FileSystem;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class FileSystemTests : SceneTest
    {
        private readonly IFileSystemManager m_Files = GameFrameworkEntry.GetModule<IFileSystemManager>();
        private readonly List<string> m_Events = new List<string>();

        public FileSystemTests()
        {
            // Relative file names below resolve under this folder, so one test's files don't leak
            // into another.
            Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
            m_Files.FileLoaderStartEventHandler += (sender, e) => m_Events.Add("start " + Path.GetFileName(e.FilePath));
            m_Files.FileLoaderUpdateEventHandler += (sender, e) => m_Events.Add("update " + e.CurrentLength);
            // ToHexString gives uppercase pairs, so bytes 1, 2, 255 are recorded as "0102FF".
            m_Files.FileLoaderSuccessEventHandler += (sender, e) => m_Events.Add("success " + Convert.ToHexString(e.FileData));
            // Only the first word of other failure messages is kept, so the OS-worded missing-file
            // message compares as "Could". A timeout message is kept whole.
            m_Files.FileLoaderFailureEventHandler += (sender, e) => m_Events.Add("failure " + (e.ErrorMessage == "Timeout" ? "Timeout" : e.ErrorMessage.Split(' ')[0]));
        }

        public override void Dispose()
        {
            base.Dispose();
            // Runs after the scene quits and removes the folder with everything written into it.
            Directory.Delete(Application.persistentDataPath, true);
        }

        [Fact]
        public void WritesThenReadsBackThroughTheTaskPool()
        {
            // The write raises the same start, update and success events as the read, which is why
            // the expectation lists that triple twice.
            m_Files.Write("save.bin", new byte[] { 1, 2, 255 });
            m_Files.Read("save.bin", "userData");
            Scene.Run(5);

            Assert.Equal(new[] { "start save.bin", "update 3", "success 0102FF", "start save.bin", "update 3", "success 0102FF" }, m_Events);
            // After both operations finish, their agent is back in the pool, leaving one free.
            Assert.Equal(1, m_Files.FreeAgentCount);

            // The manager starts with no timeout, so a file of several blocks takes the frames it needs.
            File.WriteAllBytes(Path.Combine(Application.persistentDataPath, "big.bin"), new byte[5 << 19]);
            // 5 << 19 is 2,621,440 bytes: two full 1,048,576-byte blocks and a half block, giving
            // three updates.
            m_Files.Read("big.bin");
            Scene.Run(5);
            // Index 6 skips the six events from the first part.
            Assert.Equal(new[] { "start big.bin", "update 1048576", "update 2097152", "update 2621440" }, m_Events.GetRange(6, 4));
            // Two hex digits per byte make 5 << 20 = 5,242,880 zeros for the 2.5 MiB file.
            Assert.Equal("success " + new string('0', 5 << 20), m_Events[10]);
        }

        [Fact]
        public void MissingFileAndSlowReadFailAndRemovedLoadsStop()
        {
            File.WriteAllBytes(Path.Combine(Application.persistentDataPath, "big.bin"), new byte[3 << 20]);
            m_Files.Read("missing.bin");
            // With a 0.02 second timeout, two block updates arrive before the load fails with
            // "Timeout", so the third block of the 3 MiB file is never reported.
            m_Files.Read("big.bin", FileSource.Persistent, 0.02f, null);
            Scene.Run(5);

            // The missing file fails right after its start, before the large read begins, so the
            // two loads run one after the other.
            Assert.Equal(new[] { "start missing.bin", "failure Could", "start big.bin", "update 1048576", "update 2097152", "failure Timeout" }, m_Events);

            m_Files.Read("big.bin", FileSource.Persistent, 1f, null);
            // Queued behind the first read. It never starts, so only one start event follows.
            m_Files.Read("big.bin");
            Scene.Run(2);
            // Stops the running load after its first block and drops the queued one, so no events
            // arrive in the next three frames.
            m_Files.RemoveAllFileLoader();
            Scene.Run(3);
            Assert.Equal(new[] { "start big.bin", "update 1048576" }, m_Events.GetRange(6, m_Events.Count - 6));
            // After removal the agent is back in the pool and nothing is left waiting.
            Assert.Equal((1, 0), (m_Files.FreeAgentCount, m_Files.WaitingTaskCount));
        }
    }
}
