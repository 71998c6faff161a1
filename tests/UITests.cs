/*
 * Drives UI forms through functions of the Lua script from Scripts/UI and checks the results from
 * C#: groups, opening and closing, depth, cover and pause callbacks, locked instance reuse, the
 * canvas group helpers, data commands and the UI particle view. Call invokes a Lua global by name.
 * Open polls up to ten frames for a form to load. TakeLog reads and empties the Lua log, so each
 * assertion sees only callbacks since the previous one. Tests that open forms call Groups first,
 * since opening into an unknown group fails, as OpenMissing shows.
 */
using System;
using System.Collections.Generic;
using GameFramework.Event;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityGameFramework.Runtime;
using UnityGameFramework.Runtime.MVVM;
using Xunit;

namespace Tests
{
    public class UITests : SceneTest
    {
        public UITests() : base("Scripts/UI")
        {
            Scene.Run(1);
        }

        private UIComponent UI => GameEntry.GetComponent<UIComponent>();

        private object Call(string function, params object[] args)
        {
            return Main.GetLuaFunction(function).Invoke<object>(args);
        }

        /// <summary>
        /// Opens a form from Lua and runs frames until it is loaded; returns its form.
        /// </summary>
        private UIForm Open(string name, string group, bool pause)
        {
            // The Lua Open returns the serial id at once while the form may still be loading, so
            // frames are run until it has loaded or ten frames have passed.
            int serialId = Convert.ToInt32(Call("Open", name, group, pause));
            for (int i = 0; i < 10 && UI.IsLoadingUIForm(serialId); i++)
            {
                Scene.Run(1);
            }

            return UI.GetUIForm(serialId);
        }

        private int[] Updates(params string[] names)
        {
            // Returns one count per name, in order. Comparing counts before and after Scene.Run
            // tells running forms from paused ones.
            return Array.ConvertAll(names, name => Convert.ToInt32(Call("Updates", name)));
        }

        private string TakeLog()
        {
            string log = Main.GetStringField("log");
            // Clearing the log makes the next TakeLog return only entries appended after this
            // call.
            Main["log"] = "";
            return log;
        }

        [Fact]
        public void FormsOpenIntoGroupsAndCoverPauseCloseAndReuseFromLua()
        {
            List<GameEventArgs> closed = new List<GameEventArgs>();
            // Close-complete events are raised on the frame after Close, not during it, so this
            // list is still empty right after closing.
            GameEntry.GetComponent<EventComponent>().Subscribe(UnityGameFramework.Runtime.CloseUIFormCompleteEventArgs.EventId, (sender, e) => closed.Add(e));
            Call("Groups");
            UIForm first = Open("first", "Main", false);
            // The first form in the empty Main group reports 10 1. The second form later reports
            // 10 2, so the second number counts up as forms stack in the group.
            Assert.Equal("Groups true true false 2 true;first setUIFormLogic true;first OnOpen true;first OnDepthChanged 10 1;first OnResume;first OnReveal;", TakeLog());
            // true also collects inactive Text components. The first label's localized value is
            // checked again when the instance is reused.
            Assert.Equal(new[] { "Game Framework", "Close", "" }, Array.ConvertAll(first.GetComponentsInChildren<Text>(true), text => text.text));
            Assert.Equal("UI Group - Main", first.transform.parent.gameObject.name);

            int updates = Updates("first")[0];
            Scene.Run(3);
            // Each frame adds one update to an open, unpaused form, so three frames turn a count n
            // into n + 3.
            Assert.Equal(updates + 3, Updates("first")[0]);

            UIForm second = Open("second", "Main", true);
            int[] before = Updates("first", "second");
            Scene.Run(2);
            // The second form was opened with pause set. Over two frames the first form's count
            // stays the same while the second's gains 2.
            Assert.Equal(new[] { before[0], before[1] + 2 }, Updates("first", "second"));
            Assert.False(first.gameObject.activeSelf);
            // The new form's callbacks come first. The covered first form then gets its depth,
            // cover and pause calls, in that order.
            Assert.Equal("second setUIFormLogic true;second OnOpen true;second OnDepthChanged 10 2;second OnResume;second OnReveal;first OnDepthChanged 10 1;first OnCover;first OnPause;", TakeLog());

            Call("Lock", "second");
            Call("Close", "second", "bye");
            // The callbacks run within the Close call: the closed form is covered, paused and
            // closed with the user data bye, and the form below is resumed and revealed.
            Assert.Equal("second OnCover;second OnPause;second OnClose bye;first OnDepthChanged 10 1;first OnResume;first OnReveal;", TakeLog());
            Assert.Empty(closed);
            Scene.Run(1);
            Call("Describe", Assert.Single(closed));
            Assert.Equal("Closed true Assets/UI/Form.prefab bye true;", TakeLog());
            Assert.False(UI.HasUIForm(second.SerialId));

            // The locked instance outlives its expiry and is reused without a second OnInit: its label stays localized once.
            Assert.Same(second, Open("third", "Main", false));
            Assert.Equal("Game Framework", second.GetComponentInChildren<Text>().text);
            Assert.Equal(2, UI.GetUIForms("Assets/UI/Form.prefab").Length);
            // OpenMissing returns a string holding the framework's error for a group that Groups
            // never created.
            Assert.Contains("UI group 'Missing' is not exist.", (string)Call("OpenMissing"));
        }

        [Fact]
        public void CoveringFormsPauseEverythingBelowAPausingFormAndRefocusReordersTheGroup()
        {
            Call("Groups");
            Open("a", "Main", false);
            Open("b", "Main", true);
            Open("c", "Main", false);
            TakeLog();
            int[] before = Updates("a", "b", "c");
            Scene.Run(1);
            // b pauses only what lies below it. a stays still, while b and c each gain one update.
            Assert.Equal(new[] { before[0], before[1] + 1, before[2] + 1 }, Updates("a", "b", "c"));

            // A form closed while loading never opens.
            int serialId = Convert.ToInt32(Call("Open", "lost", "Main", false));
            UI.CloseAllLoadingUIForms();
            // Three frames give the cancelled load time to finish, and it still leaves neither a
            // form nor a loading id.
            Scene.Run(3);
            Assert.False(UI.HasUIForm(serialId));
            Assert.Empty(UI.GetAllLoadingUIFormSerialIds());

            Call("Refocus", "a", "again");
            Call("Close", "c", null);
            // Refocus lifts a from depth 1 to 3, pushes c to 2 and b to 1, and covers c. Closing c
            // then drops a back to 2 while b stays 1. The null user data reaches Lua as nil.
            Assert.Equal("a OnDepthChanged 10 3;a OnResume;a OnReveal;c OnDepthChanged 10 2;c OnCover;b OnDepthChanged 10 1;a OnRefocus again;c OnPause;c OnClose nil;a OnDepthChanged 10 2;b OnDepthChanged 10 1;", TakeLog());
        }
        [Fact]
        public void GroupHelpersBuildCanvasesSortedByDepthAndAutoMatchFollowsTheScreen()
        {
            Screen.width = 2436;
            Screen.height = 1125;
            try
            {
                Call("Groups");
                CanvasUIGroupHelper main = GameObject.Find("UI Group - Main").GetComponent<CanvasUIGroupHelper>();
                CanvasUIGroupAutoMatchHelper top = GameObject.Find("UI Group - Top").GetComponent<CanvasUIGroupAutoMatchHelper>();
                // The Main helper gives sortingOrder 10 and a match of 0.5. The auto-match helper
                // on Top uses sortingOrder 20 and, on this 2436x1125 screen (aspect about 2.17),
                // matches height fully.
                Assert.Equal((10, RenderMode.ScreenSpaceOverlay, 0.5f), (main.m_Canvas.sortingOrder, main.m_Canvas.renderMode, main.m_CanvasScaler.matchWidthOrHeight));
                Assert.Equal((20, 1f, CanvasScaler.ScaleMode.ScaleWithScreenSize, 1334f), (top.m_Canvas.sortingOrder, top.m_CanvasScaler.matchWidthOrHeight, top.m_CanvasScaler.uiScaleMode, top.m_CanvasScaler.referenceResolution.x));
                Assert.NotNull(top.m_raycaster);

                // Between the bounds the last match stays; at or under the lower bound width is matched.
                Screen.width = 1334;
                Screen.height = 750;
                // 1334/750 is about 1.78, so the height match of 1 is kept while the sorting order
                // takes the passed 30.
                Call("Rematch", top, 30);
                Assert.Equal((30, 1f), (top.m_Canvas.sortingOrder, top.m_CanvasScaler.matchWidthOrHeight));
                Screen.width = 1024;
                Screen.height = 768;
                // 1024/768 is about 1.33, which gives a width match of 0.
                Call("Rematch", top, 30);
                Assert.Equal(0f, top.m_CanvasScaler.matchWidthOrHeight);
            }
            finally
            {
                // Screen is static, so its size is set back even when an assertion fails. This
                // keeps later tests from seeing the changed values.
                Screen.width = 1920;
                Screen.height = 1080;
            }
        }

        [Fact]
        public void DataCommandsCallTheirLuaFunctionWhenClickedUntilRemoved()
        {
            Call("Groups");
            UIForm form = Open("first", "Main", false);
            Button button = form.GetComponentInChildren<Button>();
            EventTrigger trigger = form.GetComponentInChildren<EventTrigger>();
            Call("Bind", button.GetComponent<DataCommand>(), trigger.GetComponent<DataItemCommand>(), button.GetComponent<DataItemBinding>());
            Assert.EndsWith("Bind OnCommand 2 Button (UnityGameFramework.Runtime.MVVM.DataItemBinding);", TakeLog());

            // Of these events, only the button click and the trigger's pointer-down reach Lua. The
            // trigger's click adds no entry, and after Unbind neither component logs anything.
            button.OnPointerClick(new PointerEventData());
            trigger.OnPointerDown(new PointerEventData());
            trigger.OnPointerClick(new PointerEventData());
            Call("Unbind", button.GetComponent<DataCommand>());
            Call("Unbind", trigger.GetComponent<DataItemCommand>());
            button.OnPointerClick(new PointerEventData());
            trigger.OnPointerDown(new PointerEventData());
            Assert.Equal("OnCommand save 2;OnCommand press;", TakeLog());
        }

        [Fact]
        public void UIParticlesRenderIntoTheImageAndFlyToTheTargetBetweenDelayAndLife()
        {
            GameObject view = new GameObject("View", typeof(RectTransform));
            ((RectTransform)view.transform).sizeDelta = new Vector2(200.6f, 100f);
            UIParticleComponent particles = view.AddComponent<UIParticleComponent>();
            Camera camera = view.GetComponent<Camera>();
            // A width of 200.6 gives a 200 pixel texture. The camera renders only layer 9, with an
            // orthographic projection.
            Assert.Equal((200, 100, 1 << 9, true), (camera.targetTexture.width, camera.targetTexture.height, camera.cullingMask, camera.orthographic));
            Assert.Same(camera.targetTexture, view.GetComponent<RawImage>().texture);

            GameObject effect = new GameObject("Effect");
            ParticleSystem system = effect.AddComponent<ParticleSystem>();
            system.SetParticles(new[] { new ParticleSystem.Particle { position = Vector3.zero } }, 1);
            TargetParticle target = effect.AddComponent<TargetParticle>();
            effect.AddComponent<GrabTexture>();
            particles.SetUIParticle(effect);
            GameObject duplicate = new GameObject("Effect");
            particles.SetUIParticle(duplicate);
            Call("Aim", target, 0.15, 0.35);

            ParticleSystem.Particle[] live = new ParticleSystem.Particle[1];
            List<float> xs = new List<float>();
            for (int i = 0; i < 5; i++)
            {
                Scene.Run(1, 0.1f);
                system.GetParticles(live);
                xs.Add(live[0].position.x);
            }

            // Sampled at 0.1 s steps, the particle's x holds at 0, moves to 5 and then 7.5, and
            // then stays at 7.5.
            Assert.Equal(new[] { 0f, 5f, 7.5f, 7.5f, 7.5f }, xs);
            Assert.Equal(new Vector3(0, 0, 1), effect.transform.localPosition);
            // Unity's == reports a destroyed object as null even though the C# reference is not
            // null, hence this form instead of Assert.Null.
            Assert.True(duplicate == null);
            Assert.Equal("Grab", Assert.Single(effect.GetComponent<Camera>().GetCommandBuffers(UnityEngine.Rendering.CameraEvent.BeforeForwardAlpha)).name);

            // Playing again restarts the effect's clock.
            particles.PlayUIParticle();
            Scene.Run(2, 0.1f);
            system.GetParticles(live);
            // Two 0.1 s frames after the restart give 8.75, not the 5 seen two frames into the
            // first run.
            Assert.Equal(8.75f, live[0].position.x);

            // Destroying the view releases its render texture.
            RenderTexture texture = camera.targetTexture;
            UnityEngine.Object.Destroy(view);
            Scene.Run(2);
            Assert.True(texture == null);
        }
    }
}
