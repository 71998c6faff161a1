/*
 * Plays audio clips on named groups of AudioSource agents, where each clip is either loaded
 * asynchronously through the resource component or built from WAV bytes. Every play request gets a
 * serial id at once. An asset-loaded sound stays in a loading set until its callback runs; there,
 * a cancelled id releases the asset, and otherwise Play gives it an agent. Play prefers a free
 * agent and otherwise replaces a lower-priority sound, or an equal-priority one when the group
 * allows it. Each frame, Update moves entity-bound agents, advances volume fades and frees any
 * agent whose source stopped without being paused, unloading its asset. Stop and pause run as
 * fade-outs whose completion callback stops or pauses the source.
 */
using GameFramework;
using GameFramework.Resource;
using GameFramework.Sound;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 声音组件。A sound plays on a free agent of its group, an AudioSource, or takes over the agent of a
    /// sound of lower priority (or of the same, unless the group avoids that); the agent is free again when
    /// its sound ends. A sound bound to an entity follows it and stops when the entity is hidden.
    /// </summary>
    [DisallowMultipleComponent]
    public sealed class SoundComponent : GameFrameworkComponent
    {
        [SerializeField]
        private AudioMixer m_AudioMixer = null;

        /// <summary>
        /// Keyed by group name; AddSoundGroup refuses a name that is already present.
        /// </summary>
        private readonly Dictionary<string, SoundGroup> m_SoundGroups = new Dictionary<string, SoundGroup>();
        /// <summary>
        /// Serial ids whose asset load is pending; StopSound moves an id from here to
        /// m_SoundsToReleaseOnLoad.
        /// </summary>
        private readonly HashSet<int> m_SoundsBeingLoaded = new HashSet<int>();
        /// <summary>
        /// Ids cancelled while loading. The load callbacks remove them and, on success, unload the
        /// asset instead of playing it.
        /// </summary>
        private readonly HashSet<int> m_SoundsToReleaseOnLoad = new HashSet<int>();
        private ResourceComponent m_ResourceComponent = null;
        private LoadAssetCallbacks m_LoadAssetCallbacks = null;
        private Transform m_InstanceRoot = null;
        /// <summary>
        /// Incremented before each use, so ids start at 1 and agents can use 0 to mean free.
        /// </summary>
        private int m_Serial = 0;

        /// <summary>
        /// 获取声音组数量。
        /// </summary>
        public int SoundGroupCount
        {
            get
            {
                return m_SoundGroups.Count;
            }
        }

        /// <summary>
        /// 获取声音混响器。
        /// </summary>
        public AudioMixer AudioMixer
        {
            get
            {
                return m_AudioMixer;
            }
        }

        protected override void Awake()
        {
            base.Awake();
            // Created once and shared by every LoadAsset call; each request's PlaySoundInfo
            // travels as userData.
            m_LoadAssetCallbacks = new LoadAssetCallbacks(LoadAssetSuccessCallback, LoadAssetFailureCallback);
            // Parent of every group's helper object, which in turn holds one AudioSource object
            // per agent.
            m_InstanceRoot = new GameObject("Sound Instances").transform;
            m_InstanceRoot.SetParent(transform);
        }

        private void Start()
        {
            m_ResourceComponent = GameEntry.GetComponent<ResourceComponent>();
            if (m_ResourceComponent == null)
            {
                // Only logged; the component keeps running.
                Log.Fatal("Resource component is invalid.");
            }
        }

        private void Update()
        {
            // Runs every frame over all agents; UpdateAgent returns at once for free ones.
            foreach (SoundGroup soundGroup in m_SoundGroups.Values)
            {
                foreach (SoundAgent soundAgent in soundGroup.Agents)
                {
                    UpdateAgent(soundAgent);
                }
            }
        }

        /// <summary>
        /// 是否存在指定声音组。
        /// </summary>
        /// <param name="soundGroupName">声音组名称。</param>
        /// <returns>指定声音组是否存在。</returns>
        public bool HasSoundGroup(string soundGroupName)
        {
            return m_SoundGroups.ContainsKey(soundGroupName);
        }

        /// <summary>
        /// 获取指定声音组。
        /// </summary>
        /// <param name="soundGroupName">声音组名称。</param>
        /// <returns>要获取的声音组；不存在时为空。</returns>
        public ISoundGroup GetSoundGroup(string soundGroupName)
        {
            // TryGetValue leaves soundGroup null when the name is absent, and that null is
            // returned.
            m_SoundGroups.TryGetValue(soundGroupName, out SoundGroup soundGroup);
            return soundGroup;
        }

        /// <summary>
        /// 获取所有声音组。
        /// </summary>
        /// <returns>所有声音组。</returns>
        public ISoundGroup[] GetAllSoundGroups()
        {
            return new List<ISoundGroup>(m_SoundGroups.Values).ToArray();
        }

        /// <summary>
        /// 增加声音组。
        /// </summary>
        /// <param name="soundGroupName">声音组名称。</param>
        /// <param name="soundAgentHelperCount">声音代理辅助器数量。</param>
        /// <returns>是否增加声音组成功。</returns>
        public bool AddSoundGroup(string soundGroupName, int soundAgentHelperCount)
        {
            // Defaults: same-priority replacement allowed, not muted, volume 1.
            return AddSoundGroup(soundGroupName, false, false, 1f, soundAgentHelperCount);
        }

        /// <summary>
        /// 增加声音组：每个声音代理是声音组下的一个 AudioSource。
        /// </summary>
        /// <param name="soundGroupName">声音组名称。</param>
        /// <param name="soundGroupAvoidBeingReplacedBySamePriority">声音组中的声音是否避免被同优先级声音替换。</param>
        /// <param name="soundGroupMute">声音组是否静音。</param>
        /// <param name="soundGroupVolume">声音组音量。</param>
        /// <param name="soundAgentHelperCount">声音代理辅助器数量。</param>
        /// <returns>是否增加声音组成功。</returns>
        public bool AddSoundGroup(string soundGroupName, bool soundGroupAvoidBeingReplacedBySamePriority, bool soundGroupMute, float soundGroupVolume, int soundAgentHelperCount)
        {
            if (HasSoundGroup(soundGroupName))
            {
                return false;
            }

            SoundGroup soundGroup = new SoundGroup(soundGroupName, soundGroupAvoidBeingReplacedBySamePriority, soundGroupMute, soundGroupVolume);
            Transform helper = new GameObject(string.Format("Sound Group - {0}", soundGroupName)).transform;
            helper.SetParent(m_InstanceRoot);
            // A count of 0 creates a group with no agents, and Play drops every request to such a
            // group as low priority.
            for (int i = 0; i < soundAgentHelperCount; i++)
            {
                GameObject soundAgentHelper = new GameObject(string.Format("Sound Agent Helper - {0} - {1}", soundGroupName, i));
                soundAgentHelper.transform.SetParent(helper);
                soundGroup.Agents.Add(new SoundAgent(soundGroup, soundAgentHelper.AddComponent<AudioSource>()));
            }

            // The group is registered only after all its agents exist; a duplicate name returns
            // above before anything is created.
            m_SoundGroups.Add(soundGroupName, soundGroup);
            return true;
        }

        /// <summary>
        /// 获取所有正在加载声音的序列编号。
        /// </summary>
        /// <returns>所有正在加载声音的序列编号。</returns>
        public int[] GetAllLoadingSoundSerialIds()
        {
            // Copies the set, in HashSet enumeration order rather than request order.
            return new List<int>(m_SoundsBeingLoaded).ToArray();
        }

        /// <summary>
        /// 是否正在加载声音。
        /// </summary>
        /// <param name="serialId">声音序列编号。</param>
        /// <returns>是否正在加载声音。</returns>
        public bool IsLoadingSound(int serialId)
        {
            return m_SoundsBeingLoaded.Contains(serialId);
        }

        /// <summary>
        /// 播放声音。
        /// </summary>
        public int PlaySound(string soundAssetName, string soundGroupName)
        {
            // Returns the serial id before the asset loads, and StopSound accepts that id while
            // loading is still pending.
            return InternalPlaySound(soundAssetName, soundGroupName, null, null, null, null);
        }

        /// <summary>
        /// 播放声音。
        /// </summary>
        public int PlaySound(string soundAssetName, string soundGroupName, PlaySoundParams playSoundParams)
        {
            return InternalPlaySound(soundAssetName, soundGroupName, playSoundParams, null, null, null);
        }

        /// <summary>
        /// 播放声音。
        /// </summary>
        public int PlaySound(string soundAssetName, string soundGroupName, Entity bindingEntity)
        {
            return InternalPlaySound(soundAssetName, soundGroupName, null, bindingEntity, null, null);
        }

        /// <summary>
        /// 播放声音。
        /// </summary>
        public int PlaySound(string soundAssetName, string soundGroupName, Vector3 worldPosition)
        {
            return InternalPlaySound(soundAssetName, soundGroupName, null, null, worldPosition, null);
        }

        /// <summary>
        /// 播放声音。
        /// </summary>
        public int PlaySound(string soundAssetName, string soundGroupName, object userData)
        {
            return InternalPlaySound(soundAssetName, soundGroupName, null, null, null, userData);
        }

        /// <summary>
        /// 播放声音。
        /// </summary>
        public int PlaySound(string soundAssetName, string soundGroupName, PlaySoundParams playSoundParams, Entity bindingEntity)
        {
            return InternalPlaySound(soundAssetName, soundGroupName, playSoundParams, bindingEntity, null, null);
        }

        /// <summary>
        /// 播放声音。
        /// </summary>
        public int PlaySound(string soundAssetName, string soundGroupName, PlaySoundParams playSoundParams, Vector3 worldPosition)
        {
            return InternalPlaySound(soundAssetName, soundGroupName, playSoundParams, null, worldPosition, null);
        }

        /// <summary>
        /// 播放声音。
        /// </summary>
        public int PlaySound(string soundAssetName, string soundGroupName, PlaySoundParams playSoundParams, object userData)
        {
            return InternalPlaySound(soundAssetName, soundGroupName, playSoundParams, null, null, userData);
        }

        /// <summary>
        /// 播放声音。
        /// </summary>
        public int PlaySound(string soundAssetName, string soundGroupName, Entity bindingEntity, object userData)
        {
            return InternalPlaySound(soundAssetName, soundGroupName, null, bindingEntity, null, userData);
        }

        /// <summary>
        /// 播放声音。
        /// </summary>
        public int PlaySound(string soundAssetName, string soundGroupName, Vector3 worldPosition, object userData)
        {
            return InternalPlaySound(soundAssetName, soundGroupName, null, null, worldPosition, userData);
        }

        /// <summary>
        /// 播放声音。
        /// </summary>
        public int PlaySound(string soundAssetName, string soundGroupName, PlaySoundParams playSoundParams, Entity bindingEntity, object userData)
        {
            return InternalPlaySound(soundAssetName, soundGroupName, playSoundParams, bindingEntity, null, userData);
        }

        /// <summary>
        /// 播放声音。
        /// </summary>
        public int PlaySound(string soundAssetName, string soundGroupName, PlaySoundParams playSoundParams, Vector3 worldPosition, object userData)
        {
            return InternalPlaySound(soundAssetName, soundGroupName, playSoundParams, null, worldPosition, userData);
        }

        /// <summary>
        /// 播放声音：声音片段由波形文件的字节生成。
        /// </summary>
        public int PlaySoundByByte(byte[] bytes, string soundGroupName)
        {
            // The clip is built and played synchronously, so the returned id never enters the
            // loading set.
            return InternalPlaySoundByByte(bytes, soundGroupName, null, null, null, null);
        }

        /// <summary>
        /// 播放声音：声音片段由波形文件的字节生成。
        /// </summary>
        public int PlaySoundByByte(byte[] bytes, string soundGroupName, PlaySoundParams playSoundParams)
        {
            return InternalPlaySoundByByte(bytes, soundGroupName, playSoundParams, null, null, null);
        }

        /// <summary>
        /// 播放声音：声音片段由波形文件的字节生成。
        /// </summary>
        public int PlaySoundByByte(byte[] bytes, string soundGroupName, Entity bindingEntity)
        {
            return InternalPlaySoundByByte(bytes, soundGroupName, null, bindingEntity, null, null);
        }

        /// <summary>
        /// 播放声音：声音片段由波形文件的字节生成。
        /// </summary>
        public int PlaySoundByByte(byte[] bytes, string soundGroupName, object userData)
        {
            return InternalPlaySoundByByte(bytes, soundGroupName, null, null, null, userData);
        }

        /// <summary>
        /// 播放声音：声音片段由波形文件的字节生成。
        /// </summary>
        public int PlaySoundByByte(byte[] bytes, string soundGroupName, PlaySoundParams playSoundParams, Entity bindingEntity)
        {
            return InternalPlaySoundByByte(bytes, soundGroupName, playSoundParams, bindingEntity, null, null);
        }

        /// <summary>
        /// 播放声音：声音片段由波形文件的字节生成。
        /// </summary>
        public int PlaySoundByByte(byte[] bytes, string soundGroupName, PlaySoundParams playSoundParams, object userData)
        {
            return InternalPlaySoundByByte(bytes, soundGroupName, playSoundParams, null, null, userData);
        }

        /// <summary>
        /// 播放声音：声音片段由波形文件的字节生成。
        /// </summary>
        public int PlaySoundByByte(byte[] bytes, string soundGroupName, Entity bindingEntity, object userData)
        {
            return InternalPlaySoundByByte(bytes, soundGroupName, null, bindingEntity, null, userData);
        }

        /// <summary>
        /// 播放声音：声音片段由波形文件的字节生成。
        /// </summary>
        public int PlaySoundByByte(byte[] bytes, string soundGroupName, PlaySoundParams playSoundParams, Entity bindingEntity, object userData)
        {
            return InternalPlaySoundByByte(bytes, soundGroupName, playSoundParams, bindingEntity, null, userData);
        }

        /// <summary>
        /// 播放声音：声音片段由波形文件的字节生成。
        /// </summary>
        public int PlaySoundByByte(byte[] bytes, string soundGroupName, PlaySoundParams playSoundParams, Vector3 worldPosition, object userData)
        {
            return InternalPlaySoundByByte(bytes, soundGroupName, playSoundParams, null, worldPosition, userData);
        }

        /// <summary>
        /// 停止播放声音。
        /// </summary>
        /// <param name="serialId">要停止播放声音的序列编号。</param>
        /// <returns>是否停止播放声音成功。</returns>
        public bool StopSound(int serialId)
        {
            return StopSound(serialId, 0f);
        }

        /// <summary>
        /// 停止播放声音：正在加载的声音在加载完成后释放，正在播放的声音淡出后停止。
        /// </summary>
        /// <param name="serialId">要停止播放声音的序列编号。</param>
        /// <param name="fadeOutSeconds">声音淡出时间，以秒为单位。</param>
        /// <returns>是否停止播放声音成功。</returns>
        public bool StopSound(int serialId, float fadeOutSeconds)
        {
            // Remove returns true only for a pending load. The id then moves to the release set,
            // and the asset is discarded when it arrives.
            if (m_SoundsBeingLoaded.Remove(serialId))
            {
                m_SoundsToReleaseOnLoad.Add(serialId);
                return true;
            }

            SoundAgent soundAgent = FindAgent(serialId);
            if (soundAgent == null)
            {
                // The id is unknown, or its sound already finished and freed the agent.
                return false;
            }

            // Fades to silence and then stops the source; the next Update sees it neither playing
            // nor paused and frees the agent. With 0 seconds, FadeTo calls Stop immediately.
            soundAgent.FadeTo(0f, fadeOutSeconds, soundAgent.AudioSource.Stop);
            return true;
        }

        /// <summary>
        /// 停止所有已加载的声音。
        /// </summary>
        public void StopAllLoadedSounds()
        {
            StopAllLoadedSounds(0f);
        }

        /// <summary>
        /// 停止所有已加载的声音。
        /// </summary>
        /// <param name="fadeOutSeconds">声音淡出时间，以秒为单位。</param>
        public void StopAllLoadedSounds(float fadeOutSeconds)
        {
            foreach (SoundGroup soundGroup in m_SoundGroups.Values)
            {
                foreach (SoundAgent soundAgent in soundGroup.Agents)
                {
                    // Free agents hold id 0 and are skipped.
                    if (soundAgent.SerialId != 0)
                    {
                        StopSound(soundAgent.SerialId, fadeOutSeconds);
                    }
                }
            }
        }

        /// <summary>
        /// 停止所有正在加载的声音。
        /// </summary>
        public void StopAllLoadingSounds()
        {
            // Every pending id is marked so that its asset is unloaded on arrival. Emptying the
            // loading set makes IsLoadingSound return false for these ids.
            m_SoundsToReleaseOnLoad.UnionWith(m_SoundsBeingLoaded);
            m_SoundsBeingLoaded.Clear();
        }

        /// <summary>
        /// 暂停播放声音。
        /// </summary>
        /// <param name="serialId">要暂停播放声音的序列编号。</param>
        public void PauseSound(int serialId)
        {
            PauseSound(serialId, 0f);
        }

        /// <summary>
        /// 暂停播放声音：声音淡出后暂停。
        /// </summary>
        /// <param name="serialId">要暂停播放声音的序列编号。</param>
        /// <param name="fadeOutSeconds">声音淡出时间，以秒为单位。</param>
        public void PauseSound(int serialId, float fadeOutSeconds)
        {
            // Throws GameFrameworkException for an unknown id, whereas StopSound returns false.
            SoundAgent soundAgent = GetAgentOrThrow(serialId);
            // Set before the fade so that once AudioSource.Pause runs and isPlaying turns false,
            // UpdateAgent keeps the agent instead of resetting it.
            soundAgent.Paused = true;
            soundAgent.FadeTo(0f, fadeOutSeconds, soundAgent.AudioSource.Pause);
        }

        /// <summary>
        /// 恢复播放声音。
        /// </summary>
        /// <param name="serialId">要恢复播放声音的序列编号。</param>
        public void ResumeSound(int serialId)
        {
            ResumeSound(serialId, 0f);
        }

        /// <summary>
        /// 恢复播放声音：声音从暂停处继续并淡入。
        /// </summary>
        /// <param name="serialId">要恢复播放声音的序列编号。</param>
        /// <param name="fadeInSeconds">声音淡入时间，以秒为单位。</param>
        public void ResumeSound(int serialId, float fadeInSeconds)
        {
            SoundAgent soundAgent = GetAgentOrThrow(serialId);
            soundAgent.Paused = false;
            // The FadeTo below replaces any pending callback, so resuming during a pause fade-out
            // cancels the Pause call and fades up from the current level.
            soundAgent.AudioSource.UnPause();
            soundAgent.FadeTo(1f, fadeInSeconds, null);
        }

        /// <summary>
        /// 设置声音组的静音与音量。
        /// </summary>
        /// <param name="soundGroupName">声音组名称。</param>
        /// <param name="mute">声音组是否静音。</param>
        /// <param name="volume">声音组音量。</param>
        public void SetSoundGroupMuteVolume(string soundGroupName, bool mute, float volume)
        {
            SoundGroup soundGroup = GetSoundGroupOrThrow(soundGroupName);
            soundGroup.Mute = mute;
            soundGroup.Volume = volume;
            foreach (SoundAgent soundAgent in soundGroup.Agents)
            {
                // Refresh applies the new mute and volume at once, to free agents as well, instead
                // of waiting for the next Update.
                soundAgent.Refresh();
            }
        }

        private SoundGroup GetSoundGroupOrThrow(string soundGroupName)
        {
            if (!m_SoundGroups.TryGetValue(soundGroupName, out SoundGroup soundGroup))
            {
                throw new GameFrameworkException(string.Format("Sound group '{0}' is not exist.", soundGroupName));
            }

            return soundGroup;
        }

        private SoundAgent FindAgent(int serialId)
        {
            foreach (SoundGroup soundGroup in m_SoundGroups.Values)
            {
                // Searches every agent of every group in turn and returns the first match.
                SoundAgent soundAgent = soundGroup.Agents.Find(agent => agent.SerialId == serialId);
                if (soundAgent != null)
                {
                    return soundAgent;
                }
            }

            return null;
        }

        private SoundAgent GetAgentOrThrow(int serialId)
        {
            SoundAgent soundAgent = FindAgent(serialId);
            if (soundAgent == null)
            {
                throw new GameFrameworkException(string.Format("Can not find sound '{0}'.", serialId));
            }

            return soundAgent;
        }

        private int InternalPlaySound(string soundAssetName, string soundGroupName, PlaySoundParams playSoundParams, Entity bindingEntity, Vector3? worldPosition, object userData)
        {
            // Looked up before the serial increments, so a missing group throws without using up
            // an id.
            SoundGroup soundGroup = GetSoundGroupOrThrow(soundGroupName);
            // Missing params fall back to a default PlaySoundParams.
            PlaySoundInfo playSoundInfo = new PlaySoundInfo(++m_Serial, soundGroup, playSoundParams ?? new PlaySoundParams(), bindingEntity, worldPosition, userData);
            // Added before LoadAsset is called, so the id is already in the set when the success
            // or failure callback removes it.
            m_SoundsBeingLoaded.Add(playSoundInfo.SerialId);
            m_ResourceComponent.LoadAsset(soundAssetName, m_LoadAssetCallbacks, playSoundInfo);
            return playSoundInfo.SerialId;
        }

        private int InternalPlaySoundByByte(byte[] bytes, string soundGroupName, PlaySoundParams playSoundParams, Entity bindingEntity, Vector3? worldPosition, object userData)
        {
            SoundGroup soundGroup = GetSoundGroupOrThrow(soundGroupName);
            PlaySoundInfo playSoundInfo = new PlaySoundInfo(++m_Serial, soundGroup, playSoundParams ?? new PlaySoundParams(), bindingEntity, worldPosition, userData);
            // The generated name embeds the serial id, for example "Sound 7.wav". The clip is not
            // a resource asset, so Play gets null as soundAsset and nothing is unloaded for it
            // later.
            AudioClip audioClip = (AudioClip)AssetLoader.Load(string.Format("Sound {0}.wav", playSoundInfo.SerialId), bytes);
            // Play may drop the sound as low priority; the id is returned either way.
            Play(playSoundInfo, audioClip, null);
            return playSoundInfo.SerialId;
        }

        /// <summary>
        /// 在声音组的空闲代理上播放，没有时替换优先级更低（或相同且声音组允许）、播放最早的声音。
        /// </summary>
        private void Play(PlaySoundInfo playSoundInfo, AudioClip audioClip, object soundAsset)
        {
            SoundGroup soundGroup = playSoundInfo.SoundGroup;
            int priority = playSoundInfo.PlaySoundParams.Priority;
            // A free agent is taken outright.
            SoundAgent candidate = soundGroup.Agents.Find(agent => agent.SerialId == 0);
            if (candidate == null)
            {
                foreach (SoundAgent agent in soundGroup.Agents)
                {
                    // An agent is eligible when its priority is lower than the new sound's, or
                    // equal when the group allows that. Among eligible agents the lowest priority
                    // wins, and ties go to the earliest StartTime. Example: agents (priority 2,
                    // start 5), (1, 8) and (1, 3) with a new sound of priority 2 in a group that
                    // allows equal replacement; all three are eligible, priority 1 is lowest, and
                    // the agent started at 3 is replaced.
                    if ((agent.Priority < priority || agent.Priority == priority && !soundGroup.AvoidBeingReplacedBySamePriority)
                        && (candidate == null || agent.Priority < candidate.Priority || agent.Priority == candidate.Priority && agent.StartTime < candidate.StartTime))
                    {
                        candidate = agent;
                    }
                }
            }

            if (candidate == null)
            {
                // Releases a loaded asset that will not be played; byte-built clips pass null
                // here.
                if (soundAsset != null)
                {
                    m_ResourceComponent.UnloadAsset(soundAsset);
                }

                Log.Warning("Play sound '{0}' failure, ignored due to low priority.", audioClip.name);
                return;
            }

            // Frees the old sound first, which unloads its asset and clears its pending fade
            // callback, before the new sound's fields are written.
            ResetAgent(candidate);
            PlaySoundParams playSoundParams = playSoundInfo.PlaySoundParams;
            candidate.SerialId = playSoundInfo.SerialId;
            candidate.SoundAsset = soundAsset;
            candidate.Priority = priority;
            candidate.MuteInSoundGroup = playSoundParams.MuteInSoundGroup;
            candidate.VolumeInSoundGroup = playSoundParams.VolumeInSoundGroup;
            candidate.BindingEntity = playSoundInfo.BindingEntity;
            // Uses unscaled time, so Time.timeScale does not affect which sound is replaced first.
            candidate.StartTime = Time.unscaledTime;
            candidate.AudioSource.clip = audioClip;
            candidate.AudioSource.loop = playSoundParams.Loop;
            candidate.AudioSource.pitch = playSoundParams.Pitch;
            // Without a world position the AudioSource keeps the position it already has.
            if (playSoundInfo.WorldPosition.HasValue)
            {
                candidate.AudioSource.transform.position = playSoundInfo.WorldPosition.Value;
            }

            candidate.AudioSource.Play();
            // Starts from silence and fades in; with FadeInSeconds 0, FadeTo sets full volume and
            // refreshes at once.
            candidate.Fade = 0f;
            candidate.FadeTo(1f, playSoundParams.FadeInSeconds, null);
        }

        private void UpdateAgent(SoundAgent soundAgent)
        {
            // Free agents have nothing to update.
            if (soundAgent.SerialId == 0)
            {
                return;
            }

            // The `is not null` pattern tests the C# reference; the implicit bool below also fails
            // for a destroyed Unity object.
            if (soundAgent.BindingEntity is not null)
            {
                if (soundAgent.BindingEntity && soundAgent.BindingEntity.Logic.IsAvailable)
                {
                    soundAgent.AudioSource.transform.position = soundAgent.BindingEntity.Logic.CachedTransform.position;
                }
                else
                {
                    // Stopping lets the check below free the agent in this same call, unless it is
                    // paused.
                    soundAgent.AudioSource.Stop();
                }
            }

            // Uses unscaled delta time, so fades keep running while timeScale is 0.
            soundAgent.UpdateFade(Time.unscaledDeltaTime);
            // A one-shot clip that reached its end lands here, as does a stopped source; a paused
            // source is kept.
            if (!soundAgent.AudioSource.isPlaying && !soundAgent.Paused)
            {
                ResetAgent(soundAgent);
            }
        }

        private void ResetAgent(SoundAgent soundAgent)
        {
            // Only asset-loaded sounds hold a SoundAsset; byte-built clips are not unloaded
            // through the resource component.
            if (soundAgent.SoundAsset != null)
            {
                m_ResourceComponent.UnloadAsset(soundAgent.SoundAsset);
            }

            soundAgent.SerialId = 0;
            soundAgent.SoundAsset = null;
            soundAgent.BindingEntity = null;
            soundAgent.Paused = false;
            // Restores full fade and drops any pending Stop or Pause callback, so it cannot fire
            // on the next sound placed on this agent.
            soundAgent.FadeTo(1f, 0f, null);
            soundAgent.AudioSource.Stop();
            soundAgent.AudioSource.clip = null;
        }

        private void LoadAssetSuccessCallback(string soundAssetName, object soundAsset, float duration, object userData)
        {
            PlaySoundInfo playSoundInfo = (PlaySoundInfo)userData;
            m_SoundsBeingLoaded.Remove(playSoundInfo.SerialId);
            // Cancelled while loading: the asset is unloaded at once and never reaches an agent.
            if (m_SoundsToReleaseOnLoad.Remove(playSoundInfo.SerialId))
            {
                m_ResourceComponent.UnloadAsset(soundAsset);
                return;
            }

            // The loaded asset serves both as the clip and as the handle later passed to
            // UnloadAsset.
            Play(playSoundInfo, (AudioClip)soundAsset, soundAsset);
        }

        private void LoadAssetFailureCallback(string soundAssetName, LoadResourceStatus status, string errorMessage, object userData)
        {
            PlaySoundInfo playSoundInfo = (PlaySoundInfo)userData;
            m_SoundsBeingLoaded.Remove(playSoundInfo.SerialId);
            // A cancelled request fails without logging; only live requests report an error.
            if (!m_SoundsToReleaseOnLoad.Remove(playSoundInfo.SerialId))
            {
                Log.Error(string.Format("Play sound failure, asset name '{0}', error message '{1}'.", soundAssetName, errorMessage));
            }
        }

        /// <summary>
        /// Carries a request through LoadAsset as userData so the callbacks can finish it.
        /// </summary>
        private sealed record PlaySoundInfo(int SerialId, SoundGroup SoundGroup, PlaySoundParams PlaySoundParams, Entity BindingEntity, Vector3? WorldPosition, object UserData);

        /// <summary>
        /// 声音组。
        /// </summary>
        private sealed class SoundGroup : ISoundGroup
        {
            public SoundGroup(string name, bool avoidBeingReplacedBySamePriority, bool mute, float volume)
            {
                Name = name;
                AvoidBeingReplacedBySamePriority = avoidBeingReplacedBySamePriority;
                Mute = mute;
                Volume = volume;
            }

            public string Name { get; }

            public int SoundAgentCount
            {
                get
                {
                    return Agents.Count;
                }
            }

            public bool AvoidBeingReplacedBySamePriority { get; }

            public bool Mute { get; set; }

            public float Volume { get; set; }

            /// <summary>
            /// Filled only by AddSoundGroup, in the order the agents were created.
            /// </summary>
            public List<SoundAgent> Agents { get; } = new List<SoundAgent>();
        }

        /// <summary>
        /// 声音代理：声音组的一个 AudioSource 与其上正在播放的声音。
        /// </summary>
        private sealed class SoundAgent
        {
            private float m_FadeTarget = 1f;
            /// <summary>
            /// Fade units per second; 0 means no fade is running.
            /// </summary>
            private float m_FadeSpeed = 0f;
            private Action m_OnFaded = null;

            public SoundAgent(SoundGroup soundGroup, AudioSource audioSource)
            {
                SoundGroup = soundGroup;
                AudioSource = audioSource;
            }

            public SoundGroup SoundGroup { get; }

            public AudioSource AudioSource { get; }

            public int SerialId { get; set; }

            public object SoundAsset { get; set; }

            public int Priority { get; set; }

            public bool MuteInSoundGroup { get; set; }

            public float VolumeInSoundGroup { get; set; }

            public Entity BindingEntity { get; set; }

            public bool Paused { get; set; }

            public float StartTime { get; set; }

            /// <summary>
            /// Multiplier in the range 0 to 1 applied to the volume; 1 means no attenuation.
            /// </summary>
            public float Fade { get; set; } = 1f;

            /// <summary>
            /// 把音量渐变到目标（0 或 1），完成后调用回调。
            /// </summary>
            public void FadeTo(float target, float seconds, Action onFaded)
            {
                m_FadeTarget = target;
                m_OnFaded = onFaded;
                // Example: Fade 1, target 0 and 0.5 seconds give a speed of -2 per second,
                // reaching 0 after half a second of unscaled time. Zero or negative seconds, or a
                // target equal to Fade, give speed 0 and finish immediately.
                m_FadeSpeed = seconds > 0f ? (target - Fade) / seconds : 0f;
                if (m_FadeSpeed == 0f)
                {
                    Fade = target;
                    Faded();
                }
            }

            public void UpdateFade(float elapseSeconds)
            {
                if (m_FadeSpeed != 0f)
                {
                    // Clamp01 stops an overshoot exactly at 0 or 1, so the equality check below
                    // ends fades toward those targets.
                    Fade = Mathf.Clamp01(Fade + m_FadeSpeed * elapseSeconds);
                    if (Fade == m_FadeTarget)
                    {
                        m_FadeSpeed = 0f;
                        Faded();
                    }
                }

                // Runs every frame for busy agents, so group mute or volume changes also take
                // effect here.
                Refresh();
            }

            public void Refresh()
            {
                AudioSource.mute = SoundGroup.Mute || MuteInSoundGroup;
                // Example: group volume 0.8, sound volume 0.5 and fade 0.25 give 0.8 × 0.5 × 0.25
                // = 0.1.
                AudioSource.volume = SoundGroup.Volume * VolumeInSoundGroup * Fade;
            }

            private void Faded()
            {
                // The callback is cleared before it runs, so it fires only once, and a callback
                // that starts a new fade keeps that fade's own callback.
                Action onFaded = m_OnFaded;
                m_OnFaded = null;
                // Applies the final fade level before Stop or Pause runs.
                Refresh();
                onFaded?.Invoke();
            }
        }
    }
}
