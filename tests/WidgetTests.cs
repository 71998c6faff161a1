/*
 * Exercises custom UI widgets loaded as prefabs through the resource component, with Lua helpers
 * from Scripts/Widgets: pooled loop items and the pool's release rules, a horizontal loop scroll
 * rect, an extended dropdown, a scroll flow, and a page view, radio button and line chart driven
 * from Lua. Load requests an asset and runs up to ten frames until the success callback stores it.
 * Lua returns a named global function of Main. Most tests then step frames with Scene.Run and
 * compare positions, colours or counts, often formatted as strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameFramework.Resource;
using GameFramework.UI.Extension;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.UI.Extension;
using UnityGameFramework.Custom;
using UnityGameFramework.Runtime;
using Xunit;

namespace Tests
{
    public class WidgetTests : SceneTest
    {
        public WidgetTests() : base("Scripts/Widgets")
        {
            Scene.Run(1);
        }

        private LuaFunction Lua(string name)
        {
            return Main.GetLuaFunction(name);
        }

        private GameObject Load(string assetName)
        {
            object loaded = null;
            // The success callback stores the asset. If ten frames pass without it, null is cast
            // and returned.
            GameEntry.GetComponent<ResourceComponent>().LoadAsset(assetName, new LoadAssetCallbacks((name, asset, duration, userData) => loaded = asset), null);
            for (int i = 0; i < 10 && loaded == null; i++)
            {
                Scene.Run(1);
            }

            return (GameObject)loaded;
        }

        [Fact]
        public void LoopItemsArePooledAndLoadTheirNodesIntoLua()
        {
            GameObject template = Load("Assets/Widgets/Item.prefab");
            Lua("ShowItems").Call(template);
            LoopItem[] shown = Main.GetTable<LuaTable>("shown").ToDictTable().Select(e => (LoopItem)e.Value).ToArray();
            // There are three distinct LoopItem objects, each a new, active instance on first
            // show.
            Assert.Equal(3, shown.Distinct().Count());
            Assert.All(shown, item => Assert.True(item.IsNewInstance && item.gameObject.activeSelf));

            Scene.Run(1);
            Assert.Equal("true false 3", Lua("ShowAgain").Invoke<string>(template));
            LuaTable label = Main.GetTable<LuaTable>("nodes").GetTable<LuaTable>("Label");
            LuaTable icon = Main.GetTable<LuaTable>("nodes").GetTable<LuaTable>("Icon");
            // The nodes table holds, per child name, the child's GameObject and its components
            // keyed by type name. A component the child lacks, such as LayoutElement on Icon, is
            // nil.
            Assert.Same(shown[1].transform.Find("Label").gameObject, label["gameObejct"]);
            Assert.Same(shown[1].transform.Find("Label").GetComponent<Text>(), label["Text"]);
            Assert.Same(shown[1].transform.Find("Label").GetComponent<RectTransform>(), label["RectTransform"]);
            Assert.Same(shown[1].transform.Find("Icon").GetComponent<Button>(), icon["Button"]);
            Assert.Null(icon["LayoutElement"]);
        }

        [Fact]
        public void PoolReleasesUnusedInstancesOverCapacityAndAfterExpiry()
        {
            GameObject template = Load("Assets/Widgets/Item.prefab");
            LoopItemComponent loopItems = GameEntry.GetComponent<LoopItemComponent>();
            // Four items are shown and three then hidden, leaving three unused pooled instances
            // and one in use.
            ILoopItem[] items = Enumerable.Range(0, 4).Select(i => loopItems.ShowLoopItem(template, "Item", null)).ToArray();
            loopItems.InstanceAutoReleaseInterval = 1f;
            for (int i = 0; i < 3; i++)
            {
                loopItems.HideLoopItem(items[i], null);
            }

            loopItems.InstanceCapacity = 2;
            Scene.Run(1, 0.25f);
            // After one 0.25 s frame nothing has been released yet.
            Assert.All(items, item => Assert.True(item.LoopItemObj != null));

            loopItems.InstanceCapacity = 2;
            Scene.Run(1, 0.25f);
            // The next frame releases two of the three hidden instances.
            Assert.Equal(2, items.Count(item => item.LoopItemObj == null));

            loopItems.InstanceExpireTime = 0.5f;
            Scene.Run(1, 0.25f);
            Assert.Equal(2, items.Count(item => item.LoopItemObj == null));
            Scene.Run(2, 0.25f);
            // With an expiry of 0.5 s, the third hidden instance goes two frames later, while the
            // shown fourth item stays.
            Assert.Equal(3, items.Count(item => item.LoopItemObj == null));
            Assert.True(items[3].LoopItemObj != null);
        }

        [Fact]
        public void LoopScrollShowsWhatFitsAndRecyclesAsItScrolls()
        {
            LoopHorizontalScrollRect scroll = UnityEngine.Object.Instantiate(Load("Assets/Widgets/Scroll.prefab")).GetComponent<LoopHorizontalScrollRect>();
            scroll.dataSource.onLoadNextItemHandler = (item, index) => item.name = index.ToString();
            scroll.prefabSource.SetSpawnParams(null, null);
            scroll.totalCount = 20;
            HashSet<GameObject> instances = new HashSet<GameObject>();
            Func<string> shown = () =>
            {
                Transform[] items = scroll.content.Cast<Transform>().ToArray();
                instances.UnionWith(items.Select(item => item.gameObject));
                return string.Join(" ", items.Select(item => item.name + "@" + ((RectTransform)item).anchoredPosition.x));
            };

            Scene.Run(1);
            // Items are 100 apart, so three are visible, at 0, 100 and 200.
            Assert.Equal("0@0 1@100 2@200", shown());

            scroll.content.anchoredPosition = new Vector2(-150f, 0f);
            Scene.Run(1);
            Assert.Equal("1@0 2@100 3@200", shown());
            // Scrolling 150 past item 0 recycles it and shifts the content back by one item width:
            // -150 + 100 = -50.
            Assert.Equal(-50f, scroll.content.anchoredPosition.x);

            for (int i = 0; i < 32; i++)
            {
                scroll.content.anchoredPosition -= new Vector2(50f, 0f);
                Scene.Run(1);
                shown();
            }

            Assert.Equal("17@0 18@100 19@200", shown());
            // Thirty-two steps of 50 reach the last three of the 20 items, built from only four
            // instances in all.
            Assert.Equal(4, instances.Count);

            scroll.content.anchoredPosition += new Vector2(200f, 0f);
            Scene.Run(1);
            // Moving back 200 brings items 15 to 18 into view.
            Assert.Equal("15@0 16@100 17@200 18@300", shown());
        }

        [Fact]
        public void DropDownSelectionSetsTheValueAndCallsBackAgainWhenAsked()
        {
            DropDownExt dropdown = new GameObject("Dropdown").AddComponent<DropDownExt>();
            Main.GetLuaState().DoString("levels = { 'Low', 'Mid', 'High' }");
            dropdown.AddOptionData(Main.GetLuaState().GetTable("levels"));
            List<int> values = new List<int>();
            dropdown.onValueChanged.AddListener(values.Add);
            // isAlwaysCallBack is a serialized field set from outside. While it is true, picking
            // the already selected option raises onValueChanged again.
            Engine.SetSerializedField(dropdown, "isAlwaysCallBack", true);
            Func<Toggle[]> show = () =>
            {
                dropdown.OnPointerClick(null);
                return dropdown.transform.Find("Dropdown List/Viewport/Content").GetComponentsInChildren<Toggle>(false);
            };

            Toggle[] toggles = show();
            Assert.Equal(new[] { "Low", "Mid", "High" }, toggles.Select(toggle => toggle.GetComponentInChildren<Text>().text));
            Assert.All(toggles, toggle => Assert.False(toggle.isOn));
            toggles[2].OnPointerClick(null);
            Assert.Equal(new[] { 2 }, values);
            // Picking an option closes the list.
            Assert.Null(dropdown.transform.Find("Dropdown List"));

            show()[2].OnPointerClick(null);
            Engine.SetSerializedField(dropdown, "isAlwaysCallBack", false);
            show()[2].OnPointerClick(null);
            show()[0].OnPointerClick(null);
            // Picking 2 again raised a second 2 while isAlwaysCallBack was true, and nothing once
            // it was false. Picking 0 then raised 0.
            Assert.Equal(new[] { 2, 2, 0 }, values);
            Assert.Equal(0, dropdown.value);

            Sprite sprite = new Sprite();
            Main.GetLuaState()["sprite"] = sprite;
            Main.GetLuaState().DoString("icons = { sprite }");
            dropdown.AddOptionImageData(Main.GetLuaState().GetTable("icons"));
            // Adding image options from a one-entry table leaves a single option, which carries
            // the sprite.
            Assert.Same(sprite, Assert.Single(dropdown.options).image);
        }

        [Fact]
        public void ScrollFlowLaysOutItsItemsAsTheyAreDragged()
        {
            ScrollFlow flow = UnityEngine.Object.Instantiate(Load("Assets/Widgets/Flow.prefab")).GetComponent<ScrollFlow>();
            flow.onMoveEndHandler = (Action<ScrollFlow_Item>)DelegateFactory.CreateDelegate(typeof(Action<ScrollFlow_Item>), Lua("OnMoveEnd"));
            ScrollFlow_Item[] items = flow.GetComponentsInChildren<ScrollFlow_Item>();
            Func<string> layout = () => string.Join(" ", items.Select(item => string.Format("{0:0.##}/{1:0.##}/{2:0.##}", item.rect.localPosition.x, item.GetComponent<Image>().color.a, item.rect.localScale.x)));

            Scene.Run(1);
            // Items sit 100 apart; the centre one is fully opaque at scale 1.
            Assert.Equal("-100/0.6/0.8 0/1/1 100/0.6/0.8", layout());

            flow.OnDrag(new PointerEventData { delta = new Vector2(150f, 0f) });
            // After a 150 drag, alpha drops 0.2 and scale drops 0.1 per 50 units from the centre.
            // For example, the item at 250 gets alpha 0 and scale 0.5.
            Assert.Equal("50/0.8/0.9 150/0.4/0.7 250/0/0.5", layout());
            flow.OnEndDrag(new PointerEventData());
            // OnEndDrag reaches the Lua OnMoveEnd through the created delegate. The item left
            // nearest the centre, at 50, ends up in centre.
            Assert.Same(items[0], Main["centre"]);
        }

        [Fact]
        public void PagesTabsAndLineChartWorkFromLua()
        {
            GameObject views = UnityEngine.Object.Instantiate(Load("Assets/Widgets/Views.prefab"));
            PageView pageView = views.GetComponentInChildren<PageView>();
            RadioButton tabs = views.GetComponentInChildren<RadioButton>();
            LuaLineChart chart = views.GetComponentInChildren<LuaLineChart>();

            Assert.Equal("1 2 3 2 0 0 2", Lua("Views").Invoke<string>(pageView, tabs, chart));
            ScrollRect pages = pageView.GetComponent<ScrollRect>();
            Scene.Run(120);
            // After 120 frames the pages have settled at 2/3 of the horizontal range, to two
            // decimals.
            Assert.Equal(2f / 3f, pages.horizontalNormalizedPosition, 2);
            pageView.OnBeginDrag(null);
            pages.horizontalNormalizedPosition = 0.3f;
            Scene.Run(1);
            pageView.OnEndDrag(null);
            // A drag that ends at 0.3 leaves the position there on this frame and selects page
            // index 1.
            Assert.Equal((0.3f, 1), (pages.horizontalNormalizedPosition, pageView.getcurrentPageIndex()));

            Assert.Equal(new[] { false, true, false }, tabs.gameObjects.Select(page => page.activeSelf));
            // The selected tab's page is active and its text red; the other tabs keep white text.
            Assert.Equal(new[] { Color.white, new Color(1f, 0f, 0f, 1f), Color.white }, tabs.texts.Select(text => text.color));
            tabs.Buttons[2].OnPointerClick(null);
            Assert.Equal((2, true), (tabs.pageNum, tabs.gameObjects[2].activeSelf));

            Assert.Equal(1L, Main["draws"]);
            List<(Vector3 Position, Color Color)> mesh = chart.m_Mesh.m_Vertices;
            // There are 4 + 12 + 16 = 32 vertices. The one checked is index 4 + 12 + 8 = 24, at
            // (17, 97) in the point colour.
            Assert.Equal(4 + 3 * 4 + 4 * 4, mesh.Count);
            Assert.Equal((new Vector3(17f, 97f), chart.pointColor), mesh[4 + 3 * 4 + 2 * 4]);
        }
    }
}
