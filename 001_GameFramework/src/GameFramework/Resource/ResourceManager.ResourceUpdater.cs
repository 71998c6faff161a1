/*
 * Tracks which resources of the current version list are ready on disk and downloads the rest.
 * InitResources reads the read-only version list and marks all its resources ready there.
 * CheckVersionList compares a version number, and UpdateVersionList downloads a new list.
 * CheckResources takes the read-write list, or the read-only one, marks each resource ready in
 * either storage after a length and CRC-32 check, and queues the others. UpdateResources only
 * opens the queue: StartUpdates passes queued resources to the download manager, and the download
 * events verify, unpack and store each file or retry it a limited number of times.
 */
using GameFramework.Download;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace GameFramework.Resource
{
    /// <summary>
    /// 资源管理器的版本资源列表与资源更新。The version list (VersionList.txt) names the internal resource
    /// version and the applicable game version on its first line, then one resource a line: name, variant,
    /// group ('-' for none), length, hash code, zip length, zip hash code (CRC32), the asset it holds and
    /// the assets that asset depends on. The update folder at the update prefix URI holds the version
    /// list and the resource files gzip-compressed, each under its name with ".gz" added.
    /// </summary>
    internal sealed partial class ResourceManager : GameFrameworkModule, IResourceManager
    {
        private const string VersionListFileName = "VersionList.txt";

        /// <summary>
        /// Resources waiting to download, taken from the front. A failed resource that is retried
        /// goes back to the front, ahead of resources not yet tried.
        /// </summary>
        private readonly LinkedList<ResourceInfo> m_UpdateWaitingInfos = new LinkedList<ResourceInfo>();
        private IDownloadManager m_DownloadManager = null;
        /// <summary>
        /// Set only by InitResources; it is the fallback list whenever the read-write path holds no
        /// version list.
        /// </summary>
        private VersionList m_ReadOnlyVersionList = null;
        /// <summary>
        /// The list every count, group and existence query reads; InitResources, CheckResources and
        /// a downloaded version list each replace it.
        /// </summary>
        private VersionList m_VersionList = null;
        /// <summary>
        /// Kept so the download events can recognise the version list among resource downloads by
        /// reference.
        /// </summary>
        private ResourceInfo m_VersionListInfo = null;
        /// <summary>
        /// StartUpdates sends nothing while this is false, so checking and queuing can happen
        /// before any download starts.
        /// </summary>
        private bool m_UpdateAllowed = false;
        /// <summary>
        /// Raised for each download started and lowered by each success or failure event that
        /// carries a resource.
        /// </summary>
        private int m_UpdatingCount = 0;

        public string UpdatePrefixUri
        {
            get;
            set;
        }

        public int UpdateRetryCount
        {
            get;
            set;
        }

        public int UpdateWaitingCount
        {
            get
            {
                return m_UpdateWaitingInfos.Count;
            }
        }

        public int UpdatingCount
        {
            get
            {
                return m_UpdatingCount;
            }
        }

        public string ApplicableGameVersion
        {
            get
            {
                // This is null before InitResources has loaded any list.
                return m_VersionList != null ? m_VersionList.ApplicableGameVersion : null;
            }
        }

        public int InternalResourceVersion
        {
            get
            {
                return m_VersionList != null ? m_VersionList.InternalResourceVersion : 0;
            }
        }

        public int AssetCount
        {
            get
            {
                // Distinct asset names among resources of no variant or the current variant: an
                // asset in both "ui" and "ui.en" with variant "en" counts once.
                HashSet<string> assetNames = new HashSet<string>();
                GetResources(null).ForEach(r => assetNames.Add(r.AssetName));
                return assetNames.Count;
            }
        }

        public int ResourceCount
        {
            get
            {
                return GetResources(null).Count;
            }
        }

        public int ResourceGroupCount
        {
            get
            {
                HashSet<string> groupNames = new HashSet<string>();
                // Ungrouped resources have the empty group name, so all of them together count as
                // one group.
                GetResources(null).ForEach(r => groupNames.Add(r.GroupName));
                return groupNames.Count;
            }
        }

        public void SetDownloadManager(IDownloadManager downloadManager)
        {
            // The old manager's events are detached first, so its downloads no longer reach this
            // manager. Passing null only detaches.
            if (m_DownloadManager != null)
            {
                m_DownloadManager.DownloadSuccess -= OnDownloadSuccess;
                m_DownloadManager.DownloadFailure -= OnDownloadFailure;
            }

            m_DownloadManager = downloadManager;
            if (m_DownloadManager != null)
            {
                m_DownloadManager.DownloadSuccess += OnDownloadSuccess;
                m_DownloadManager.DownloadFailure += OnDownloadFailure;
            }
        }

        public void InitResources()
        {
            if (m_ResourceMode == ResourceMode.Unspecified)
            {
                throw new GameFrameworkException("You must set resource mode first.");
            }

            // File.ReadAllText throws when the read-only path holds no version list.
            m_ReadOnlyVersionList = VersionList.Parse(File.ReadAllText(Path.Combine(m_ReadOnlyPath, VersionListFileName)));
            foreach (ResourceInfo resource in m_ReadOnlyVersionList.Resources)
            {
                resource.Ready = true;
                resource.StorageInReadOnly = true;
            }

            // The current list and the read-only list are the same object here, so their
            // ResourceInfo entries are shared.
            m_VersionList = m_ReadOnlyVersionList;
        }

        public CheckVersionListResult CheckVersionList(int latestInternalResourceVersion)
        {
            string path = Path.Combine(m_ReadWritePath, VersionListFileName);
            // The read-write copy takes precedence. Without it the read-only list is used, and if
            // InitResources never ran, the result is NeedUpdate.
            VersionList localVersionList = File.Exists(path) ? VersionList.Parse(File.ReadAllText(path)) : m_ReadOnlyVersionList;
            // The versions must be equal, not just higher: a local version 3 against a latest
            // version 2 still gives NeedUpdate.
            return localVersionList != null && localVersionList.InternalResourceVersion == latestInternalResourceVersion ? CheckVersionListResult.Updated : CheckVersionListResult.NeedUpdate;
        }

        public void UpdateVersionList(int versionListLength, int versionListHashCode, int versionListZipLength, int versionListZipHashCode)
        {
            // The version list has no variant, group or asset and is downloaded directly, without
            // the queue or the UpdateResources flag.
            m_VersionListInfo = new ResourceInfo(VersionListFileName, null, null, versionListLength, versionListHashCode, versionListZipLength, versionListZipHashCode, null, null);
            Download(m_VersionListInfo);
        }

        public void CheckResources()
        {
            string path = Path.Combine(m_ReadWritePath, VersionListFileName);
            // The choice of list is the same as in CheckVersionList, so a list fetched by
            // UpdateVersionList is checked once it is on disk.
            CheckResources(File.Exists(path) ? VersionList.Parse(File.ReadAllText(path)) : m_ReadOnlyVersionList);
        }

        public void CheckReadOnlyResources()
        {
            CheckResources(m_ReadOnlyVersionList);
        }

        public void UpdateResources()
        {
            m_UpdateAllowed = true;
        }

        public bool GetResourceGroupReady(string resourceGroupName)
        {
            // Equal counts mean ready, so an unknown or empty group gives 0 == 0 and counts as
            // ready.
            return GetResourceGroupReadyResourceCount(resourceGroupName) == GetResourceGroupResourceCount(resourceGroupName);
        }

        public int GetResourceGroupResourceCount(string resourceGroupName)
        {
            return GetResources(resourceGroupName).Count;
        }

        public int GetResourceGroupReadyResourceCount(string resourceGroupName)
        {
            return GetResources(resourceGroupName).FindAll(r => r.Ready).Count;
        }

        public int GetResourceGroupTotalLength(string resourceGroupName)
        {
            int length = 0;
            GetResources(resourceGroupName).ForEach(r => length += r.Length);
            return length;
        }

        public int GetResourceGroupTotalReadyLength(string resourceGroupName)
        {
            int length = 0;
            GetResources(resourceGroupName).FindAll(r => r.Ready).ForEach(r => length += r.Length);
            return length;
        }

        public float GetResourceGroupProgress(string resourceGroupName)
        {
            int totalLength = GetResourceGroupTotalLength(resourceGroupName);
            // The progress is weighted by length: resources of 100 and 300 bytes with only the
            // first ready give 0.25. A group with total length 0 reports 1.
            return totalLength > 0 ? (float)GetResourceGroupTotalReadyLength(resourceGroupName) / totalLength : 1f;
        }

        public bool ResourceExist(string resourceName)
        {
            // This takes the first resource with the name among the variant-free and
            // current-variant ones, so when both exist, list order decides which one is checked.
            ResourceInfo resource = GetResources(null).Find(r => r.Name == resourceName);
            return resource != null && resource.Ready;
        }

        public bool ResourceExist(string resourceName, string currentVariant)
        {
            // This looks up the named variant directly, even when it is not the current variant.
            ResourceInfo resource = GetResource(resourceName, currentVariant);
            return resource != null && resource.Ready;
        }

        public void AddResourceDownload(string targetGroup, string sourceGroup)
        {
            // A null source means the ungrouped resources. Each matching resource moves into the
            // target group, and the not-ready ones are queued once, since the Contains check skips
            // duplicates.
            foreach (ResourceInfo resource in GetResources(sourceGroup ?? string.Empty))
            {
                resource.GroupName = targetGroup ?? string.Empty;
                if (!resource.Ready && !m_UpdateWaitingInfos.Contains(resource))
                {
                    m_UpdateWaitingInfos.AddLast(resource);
                }
            }
        }

        public int GetResourceZipLength(string resourceName, string currentVariant)
        {
            ResourceInfo resource = GetResource(resourceName, currentVariant);
            return resource != null ? resource.ZipLength : 0;
        }

        /// <summary>
        /// The resources of the current version list in the current variant (or none), of one group or all.
        /// </summary>
        private List<ResourceInfo> GetResources(string resourceGroupName)
        {
            List<ResourceInfo> resources = new List<ResourceInfo>();
            if (m_VersionList != null)
            {
                // A null group name returns every group; the variant filter always applies.
                resources = m_VersionList.Resources.FindAll(r => (r.Variant == null || r.Variant == m_CurrentVariant) && (resourceGroupName == null || r.GroupName == resourceGroupName));
            }

            return resources;
        }

        private ResourceInfo GetResource(string resourceName, string variant)
        {
            // Parse stores "-" as a null variant, so an empty variant must become null to match
            // it.
            variant = string.IsNullOrEmpty(variant) ? null : variant;
            return m_VersionList != null ? m_VersionList.Resources.Find(r => r.Name == resourceName && r.Variant == variant) : null;
        }

        private ResourceInfo GetResourceByAsset(string assetName)
        {
            List<ResourceInfo> resources = GetResources(null).FindAll(r => r.AssetName == assetName);
            // A resource with a variant, which here can only be the current one, is preferred over
            // the base one: with variant "en", an asset held by both "ui" and "ui.en" resolves to
            // "ui.en".
            return resources.Find(r => r.Variant != null) ?? (resources.Count > 0 ? resources[0] : null);
        }

        /// <summary>
        /// A resource is ready when its file in the read-write path has its length and hash code, or when
        /// the read-only version list holds it unchanged; the others wait for the update.
        /// </summary>
        private void CheckResources(VersionList versionList)
        {
            if (versionList == null)
            {
                throw new GameFrameworkException("You must init resources first.");
            }

            // This must come before the loop, because GetResources reads the current list.
            m_VersionList = versionList;
            // Clearing the queue also drops pending retries and resources added by
            // AddResourceDownload.
            m_UpdateWaitingInfos.Clear();
            foreach (ResourceInfo resource in GetResources(null))
            {
                string path = Path.Combine(m_ReadWritePath, resource.FullName);
                ResourceInfo readOnlyResource = m_ReadOnlyVersionList != null ? m_ReadOnlyVersionList.Resources.Find(r => r.FullName == resource.FullName) : null;
                // The read-only copy is used only when the read-only list holds the same full name
                // with the same length and hash code, and the file is present.
                resource.StorageInReadOnly = readOnlyResource != null && readOnlyResource.Length == resource.Length && readOnlyResource.HashCode == resource.HashCode && File.Exists(Path.Combine(m_ReadOnlyPath, resource.FullName));
                // Otherwise the whole read-write file is read and checked against its length and
                // CRC.
                resource.Ready = resource.StorageInReadOnly || File.Exists(path) && Verify(File.ReadAllBytes(path), resource.Length, resource.HashCode);
                if (!resource.Ready)
                {
                    m_UpdateWaitingInfos.AddLast(resource);
                }
            }
        }

        private void StartUpdates()
        {
            // Resources are taken from the front of the queue while updates are allowed, a manager
            // is set and it reports a free agent.
            while (m_UpdateAllowed && m_UpdateWaitingInfos.Count > 0 && m_DownloadManager != null && m_DownloadManager.FreeAgentCount > 0)
            {
                ResourceInfo resource = m_UpdateWaitingInfos.First.Value;
                m_UpdateWaitingInfos.RemoveFirst();
                Download(resource);
            }
        }

        private void Download(ResourceInfo resource)
        {
            if (m_DownloadManager == null)
            {
                throw new GameFrameworkException("You must set download manager first.");
            }

            if (string.IsNullOrEmpty(UpdatePrefixUri))
            {
                throw new GameFrameworkException("Update prefix uri is invalid.");
            }

            m_UpdatingCount++;
            // The file downloads to "<full name>.download" in the read-write path. The URI drops
            // trailing slashes from the prefix and adds ".gz": prefix "res/" with resource "ui.en"
            // gives "res/ui.en.gz".
            m_DownloadManager.AddDownload(Path.Combine(m_ReadWritePath, resource.FullName + ".download"), UpdatePrefixUri.TrimEnd('/') + "/" + resource.FullName + ".gz", resource);
        }

        private void OnDownloadSuccess(object sender, DownloadSuccessEventArgs e)
        {
            // Downloads whose user data is not a ResourceInfo belong to others and are ignored.
            if (e.UserData is ResourceInfo resource)
            {
                m_UpdatingCount--;
                byte[] zipBytes = File.ReadAllBytes(e.DownloadPath);
                // The temporary file is deleted before verification, so a bad download leaves
                // nothing behind.
                File.Delete(e.DownloadPath);
                // The compressed bytes are checked first, then decompressed in memory and checked
                // again against the uncompressed length and hash.
                if (!Verify(zipBytes, resource.ZipLength, resource.ZipHashCode))
                {
                    OnUpdateFailure(resource, "zip length or hash code is wrong");
                    return;
                }

                MemoryStream bytes = new MemoryStream();
                using (GZipStream zip = new GZipStream(new MemoryStream(zipBytes), CompressionMode.Decompress))
                {
                    zip.CopyTo(bytes);
                }

                if (!Verify(bytes.ToArray(), resource.Length, resource.HashCode))
                {
                    OnUpdateFailure(resource, "length or hash code is wrong");
                    return;
                }

                string path = Path.Combine(m_ReadWritePath, resource.FullName);
                // This creates any folders in the full name before writing.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, bytes.ToArray());
                resource.Ready = true;
                resource.StorageInReadOnly = false;
                if (resource == m_VersionListInfo)
                {
                    // The new list replaces the current one. Its freshly parsed resources are all
                    // not ready until CheckResources marks them.
                    m_VersionList = VersionList.Parse(Encoding.UTF8.GetString(bytes.ToArray()));
                }
            }
        }

        private void OnDownloadFailure(object sender, DownloadFailureEventArgs e)
        {
            if (e.UserData is ResourceInfo resource)
            {
                m_UpdatingCount--;
                OnUpdateFailure(resource, e.ErrorMessage);
            }
        }

        private void OnUpdateFailure(ResourceInfo resource, string errorMessage)
        {
            // RetryCount counts retries, so with UpdateRetryCount 2 a resource is tried three
            // times. After that it is logged, left not ready and not queued again.
            if (resource.RetryCount >= UpdateRetryCount)
            {
                Log.Error(string.Format("Update '{0}' failure: {1}.", resource.FullName, errorMessage));
                return;
            }

            resource.RetryCount++;
            Log.Warning("Update '{0}' failure: {1}; retry {2}.", resource.FullName, errorMessage, resource.RetryCount);
            if (resource == m_VersionListInfo)
            {
                // The version list is fetched again at once, bypassing the queue; other resources
                // wait at the front of the queue for StartUpdates.
                Download(resource);
            }
            else
            {
                m_UpdateWaitingInfos.AddFirst(resource);
            }
        }

        private static bool Verify(byte[] bytes, int length, int hashCode)
        {
            // This is the standard reflected CRC-32 with polynomial 0xEDB88320, an initial value
            // of all ones and a final complement, the checksum used by zip and gzip.
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in bytes)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 1u) != 0u ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
                }
            }

            // The complemented CRC is read as a signed int to match the signed hash codes in the
            // version list, and the length must match too.
            return bytes.Length == length && (int)~crc == hashCode;
        }

        /// <summary>
        /// 资源信息。
        /// </summary>
        private sealed class ResourceInfo
        {
            public ResourceInfo(string name, string variant, string groupName, int length, int hashCode, int zipLength, int zipHashCode, string assetName, string[] dependencyAssetNames)
            {
                Name = name;
                Variant = variant;
                // A null group becomes the empty name, which is what group lookups and
                // AddResourceDownload use for ungrouped resources.
                GroupName = groupName ?? string.Empty;
                Length = length;
                HashCode = hashCode;
                ZipLength = zipLength;
                ZipHashCode = zipHashCode;
                AssetName = assetName;
                DependencyAssetNames = dependencyAssetNames;
            }

            public string Name { get; private set; }

            public string Variant { get; private set; }

            /// <summary>
            /// This stays settable because AddResourceDownload moves resources between groups.
            /// </summary>
            public string GroupName { get; set; }

            public int Length { get; private set; }

            public int HashCode { get; private set; }

            public int ZipLength { get; private set; }

            public int ZipHashCode { get; private set; }

            public string AssetName { get; private set; }

            public string[] DependencyAssetNames { get; private set; }

            public string FullName
            {
                get
                {
                    // The full name is the file name on disk and in the update folder: name "ui"
                    // with variant "en" gives "ui.en".
                    return Variant != null ? string.Format("{0}.{1}", Name, Variant) : Name;
                }
            }

            public bool Ready { get; set; }

            public bool StorageInReadOnly { get; set; }

            /// <summary>
            /// Kept per ResourceInfo, so it resets whenever a version list is parsed again.
            /// </summary>
            public int RetryCount { get; set; }
        }

        /// <summary>
        /// 版本资源列表。
        /// </summary>
        private sealed class VersionList
        {
            public int InternalResourceVersion { get; private set; }

            public string ApplicableGameVersion { get; private set; }

            public List<ResourceInfo> Resources { get; private set; }

            public static VersionList Parse(string text)
            {
                // Splitting on both CR and LF with empty entries removed handles CRLF line ends
                // and skips blank lines.
                string[] lines = text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                // A null separator splits on whitespace; the head must have exactly two tokens.
                string[] head = lines.Length > 0 ? lines[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries) : new string[0];
                if (head.Length != 2)
                {
                    throw new GameFrameworkException("Version list is invalid.");
                }

                // int.Parse throws on a version that is not a number.
                VersionList versionList = new VersionList { InternalResourceVersion = int.Parse(head[0]), ApplicableGameVersion = head[1], Resources = new List<ResourceInfo>() };
                for (int i = 1; i < lines.Length; i++)
                {
                    string[] columns = lines[i].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    if (columns.Length < 8)
                    {
                        throw new GameFrameworkException(string.Format("Version list line '{0}' is invalid.", lines[i]));
                    }

                    // The ninth column onward holds dependency names: "ui en - 10 5 8 7 Hero
                    // Common" gives variant "en", no group, asset "Hero" and dependencies
                    // ["Common"]. With exactly eight columns the dependencies are an empty array.
                    versionList.Resources.Add(new ResourceInfo(columns[0], columns[1] == "-" ? null : columns[1], columns[2] == "-" ? null : columns[2], int.Parse(columns[3]), int.Parse(columns[4]), int.Parse(columns[5]), int.Parse(columns[6]), columns[7], columns[8..]));
                }

                return versionList;
            }
        }
    }
}
