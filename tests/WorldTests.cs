/*
 * Tests entity, sound and scene management, partly through Lua scenarios in Scripts/World and
 * partly by calling the framework components directly. RunTo sets Main.scenario, then runs up to
 * 100 frames until the Lua step global reaches the wanted name, and asserts that it did. Scenario
 * tests therefore advance by calling RunTo with successive step names and read the log the
 * scenario accumulates. ShowHeroes shows hero entities into the Heroes group, which callers add
 * first, and gives them three frames to load.
 */
using System;
using System.IO;
using System.Linq;
using GameFramework;
using GameFramework.Sound;
using LuaInterface;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityGameFramework.Runtime;
using Xunit;

namespace Tests
{
    public class WorldTests : SceneTest
    {
        private const string Hero = "Assets/Entities/Hero.prefab";

        /// <summary>
        /// No frame is run here. Tests that call components directly run one frame themselves
        /// before adding entity groups.
        /// </summary>
        public WorldTests() : base("Scripts/World")
        {
        }

        private Entity[] ShowHeroes(EntityComponent entities, params int[] ids)
        {
            foreach (int id in ids)
            {
                entities.ShowEntity(id, typeof(EntityLogic), Hero, "Heroes");
            }

            Scene.Run(3);
            // Three frames let each entity load before the ids are turned into Entity objects, in
            // the order given.
            return Array.ConvertAll(ids, entities.GetEntity);
        }

        /// <summary>
        /// Runs frames until the Lua scenario (Main.scenario, started on the first frame) marks the given step.
        /// </summary>
        private LuaTable RunTo(string step, string scenario = null)
        {
            LuaTable main = Main;
            if (scenario != null)
            {
                // Without a scenario the current one is kept, so later calls continue it step by
                // step.
                main["scenario"] = scenario;
            }

            for (int i = 0; i < 100 && main.GetStringField("step") != step; i++)
            {
                Scene.Run(1);
            }

            // If the step is not reached within 100 frames, the failure reports the last step
            // reached.
            Assert.Equal(step, main.GetStringField("step"));
            return main;
        }

        [Fact]
        public void LuaShowsAttachesHidesAndReusesEntities()
        {
            LuaTable main = RunTo("reused", "entities");
            // The Lua scenario builds this log step by step. Its last entry shows that showing id
            // 3 twice is refused with the framework's message.
            Assert.Equal("group true false true 1;loading true 2 false;shown 2 2 true false;attached true true;detached nil 0;hidden false false;reused true false;"
                + "taken false Entity id '3' is already exist.;", main.GetStringField("log"));

            Entity first = (Entity)main["first"];
            Entity third = (Entity)main["third"];
            Assert.True(first.Logic.IsAvailable);
            Assert.Equal("[Entity 2] Renamed true true", main.GetLuaFunction("DescribeLogic").Invoke<string>(third.Logic, third));
            Assert.Same(third.transform, main["cachedTransform"]);
            // Shown entities are parented under a GameObject named after their group.
            Assert.Equal("Entity Group - Heroes", third.transform.parent.name);
        }

        [Fact]
        public void LuaPlaysPausesResumesStopsAndMutesSounds()
        {
            LuaTable main = RunTo("playing", "sounds");
            // Sound agents are found by the name Sound Agent Helper - group - index.
            AudioSource music = GameObject.Find("Sound Agent Helper - Music - 0").GetComponent<AudioSource>();
            AudioSource voice = GameObject.Find("Sound Agent Helper - Voice - 0").GetComponent<AudioSource>();
            Assert.True(music.isPlaying && voice.isPlaying);
            Assert.Equal(("Tone", "Sound 2", 0.5f), (music.clip.name, voice.clip.name, voice.volume));
            Assert.Equal("Master", ((UnityEngine.Object)main["mixer"]).name);
            RunTo("paused");
            Assert.False(music.isPlaying);
            Assert.Equal("Tone", music.clip.name);
            RunTo("resumed");
            Assert.True(music.isPlaying);
            RunTo("stopped");
            // Stopping clears the music clip, and the voice agent ends muted with volume 0.25.
            Assert.Null(music.clip);
            Assert.True(voice.mute);
            Assert.Equal(0.25f, voice.volume);
            Scene.Run(1);
            Assert.Equal("groups true true false 2 true;ids 1 2 true 1 false;stop true;again false false Can not find sound '1'.;", main.GetStringField("log"));
            RunTo("noted");
            Assert.True(music.isPlaying);
            Assert.Equal(new Vector3(1f, 2f, 3f), music.transform.position);
        }

        [Fact]
        public void LuaLoadsAndUnloadsScenes()
        {
            // The camera tagged MainCamera is created before the scenario starts, and the scenario
            // stores the same object in camera.
            Camera camera = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
            LuaTable main = RunTo("loaded", "scenes");
            Assert.Equal(new[] { "Game", "Main", "Battle" }, Enumerable.Range(0, SceneManager.sceneCount).Select(i => SceneManager.GetSceneAt(i).name));
            RunTo("unloaded");
            Assert.Equal(1, SceneManager.sceneCount);
            Assert.Same(camera, main["camera"]);
            Assert.Equal("loading true 2 false false Scene asset 'Assets/Scenes/Main.unity' is being loaded.;"
                + "loaded Assets/Scenes/Main.unity 2 false false Scene asset 'Assets/Scenes/Main.unity' is already loaded.;"
                + "unloading true 2 true;unloaded 0 Main;", main.GetStringField("log"));
        }

        [Fact]
        public void SoundsTakeOverAgentsOfLowerPriorityFadeAndFollowTheirEntity()
        {
            SoundComponent sounds = GameEntry.GetComponent<SoundComponent>();
            EntityComponent entities = GameEntry.GetComponent<EntityComponent>();
            Scene.Run(1);
            entities.AddEntityGroup("Heroes", 60f, 8, 60f, 0);
            Entity hero = ShowHeroes(entities, 1)[0];
            sounds.AddSoundGroup("Effects", true, false, 1f, 1);
            AudioSource agent = GameObject.Find("Sound Agent Helper - Effects - 0").GetComponent<AudioSource>();
            byte[] tone = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Assets/Sounds/Tone.wav"));

            int low = sounds.PlaySoundByByte(tone, "Effects", new PlaySoundParams(), new Vector3(1f, 2f, 3f), null);
            // Playing a sound at a position moves the group's only agent there.
            Assert.Equal(new Vector3(1f, 2f, 3f), agent.transform.position);
            sounds.PlaySoundByByte(tone, "Effects");
            // A second request with the same parameters does not replace the playing sound.
            Assert.Equal("Sound " + low, agent.clip.name);
            int high = sounds.PlaySoundByByte(tone, "Effects", new PlaySoundParams { Priority = 1, FadeInSeconds = 1f }, hero);
            // Priority 1 takes the agent over from the earlier sound.
            Assert.Equal("Sound " + high, agent.clip.name);

            hero.transform.position = new Vector3(5f, 0f, 0f);
            Scene.Run(1, 0.5f);
            // The agent follows the hero's position, and half of the one-second fade-in gives
            // volume 0.5.
            Assert.Equal((new Vector3(5f, 0f, 0f), 0.5f), (agent.transform.position, agent.volume));
            sounds.StopSound(high, 1f);
            Scene.Run(1, 0.25f);
            // The one-second fade-out starts from 0.5, so 0.25 s in, the volume is 0.5 × 0.75 =
            // 0.375 and the sound still plays.
            Assert.Equal((true, 0.375f), (agent.isPlaying, agent.volume));
            entities.HideEntity(hero);
            Scene.Run(1);
            // Hiding the entity the sound follows clears the agent's clip.
            Assert.Null(agent.clip);
        }

        [Fact]
        public void AttachingMovesAnEntityUnderOneParentAndHidingTheParentHidesItsChildren()
        {
            EntityComponent entities = GameEntry.GetComponent<EntityComponent>();
            Scene.Run(1);
            entities.AddEntityGroup("Heroes", 60f, 8, 60f, 0);
            Entity[] e = ShowHeroes(entities, 1, 2, 3);
            Transform group = e[0].transform.parent;

            entities.AttachEntity(e[1], e[0], "Body/Hand");
            Assert.Same(e[0].transform.Find("Body/Hand"), e[1].transform.parent);
            entities.AttachEntity(2, 3, "Missing");
            // A missing path attaches the child to the parent's root transform and logs the
            // message below. Attaching 2 to 3 also removes it from entity 1's children.
            Assert.Same(e[2].transform, e[1].transform.parent);
            Assert.Empty(entities.GetChildEntities(1));
            Assert.Contains(EngineLog, log => log.Message == "Can not find transform path 'Missing' from parent entity '[Entity 3]'.");
            // An entity cannot be attached to itself.
            Assert.Throws<GameFrameworkException>(() => entities.AttachEntity(1, 1));

            entities.DetachChildEntities(3);
            Assert.Same(group, e[1].transform.parent);
            Assert.Null(entities.GetParentEntity(2));

            entities.AttachEntity(2, 3);
            entities.AttachEntity(3, 1, e[0].transform.Find("Body"));
            entities.HideEntity(1);
            Assert.Equal(0, entities.EntityCount);
            // Hiding 1 also hides the chain 3 and 2 attached under it. All three go back under the
            // group, inactive and unavailable.
            Assert.All(e, entity => Assert.True(entity.transform.parent == group && !entity.gameObject.activeSelf && !entity.Logic.IsAvailable));
        }

        [Fact]
        public void HiddenInstancesStayPooledUntilReleasedByCapacityPriorityAndExpiryButNeverWhileLocked()
        {
            EntityComponent entities = GameEntry.GetComponent<EntityComponent>();
            Scene.Run(1);
            entities.AddEntityGroup("Heroes", 1f, 2, 10f, 0);
            Entity[] e = ShowHeroes(entities, 1, 2, 3, 4);
            entities.SetInstanceLocked(e[0], true);
            entities.SetInstanceLocked(e[1], true);
            entities.SetInstancePriority(e[0], 5);
            entities.HideEntity(1);
            entities.HideEntity(2);
            entities.HideEntity(3);
            Scene.Run(1);
            // Locked instances 1 and 2 stay, while unlocked instance 3 is released as one more
            // than the group keeps.
            Assert.True(e[0] != null && e[1] != null && e[2] == null);

            entities.SetInstanceLocked(e[0], false);
            entities.SetInstanceLocked(e[1], false);
            Scene.Run(1, 1f);
            // Once both are unlocked, after 1 s the priority-5 instance outlasts the other.
            Assert.True(e[0] != null && e[1] == null);
            Scene.Run(1, 10f);
            // Ten more seconds expire the last hidden instance, while shown entity 4 stays.
            Assert.True(e[0] == null && e[3] != null);

            entities.ShowEntity(5, typeof(EntityLogic), Hero, "Heroes");
            entities.HideEntity(5);
            // Hiding an entity while it loads cancels the load.
            Assert.False(entities.IsLoadingEntity(5));
            entities.ShowEntity(5, typeof(EntityLogic), Hero, "Heroes");
            Scene.Run(3);
            // The group then holds only entity 4 and the newly shown entity 5.
            Assert.Equal(2, e[3].transform.parent.childCount);
        }
    }
}
