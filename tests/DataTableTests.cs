/*
 * Tests that drive Lua scripts which load HeroRow data tables, read build info from config text
 * and build capture event args, and then check the log string the script builds and the tables it
 * keeps. Each test runs one frame before its first table or config call and three after it, so
 * that the asynchronous loads can finish before results are read. HeroRow parses tab-separated
 * rows, appending the user data to the name.
 */
using GameFramework.DataTable;
using LuaInterface;
using UnityEngine;
using UnityGameFramework.Runtime;
using Xunit;

namespace Tests
{
    public class HeroRow : IDataRow
    {
        public int Id { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// With user data 7, the row "2\tBirch\t5" gives Id 2 and Name "Birch7". A non-integer
        /// third column such as "five" returns false, and the loader then reports "Can not parse
        /// data row". A first column that is not an integer makes int.Parse throw.
        /// </summary>
        public bool ParseDataRow(string dataRowString, object userData)
        {
            string[] columns = dataRowString.Split('\t');
            Id = int.Parse(columns[0]);
            Name = columns[1] + userData;
            return int.TryParse(columns[2], out _);
        }
    }

    public class DataTableTests : SceneTest
    {
        public DataTableTests() : base("Scripts/Data")
        {
        }

        [Fact]
        public void LuaLoadsTablesOfRowsFromTextAssetsKeptApartByName()
        {
            LuaTable main = Main;
            Scene.Run(1);
            main.Call("LoadTables", typeof(HeroRow));
            Scene.Run(3);
            main.Call("UseTables", typeof(HeroRow));

            Assert.Equal("loading 0 false;loaded 3 3 true true;created 4 false;destroyed true false true 2;", main.GetStringField("log"));
            DataTableBase hero = (DataTableBase)main["hero"];
            DataTableBase elite = (DataTableBase)main["elite"];
            // Hero row 2 and elite row 2 carry different names, which shows that tables loaded
            // under different names stay apart even though they share a row type.
            Assert.Equal((3, "Birch7", "Birch!", "Dune"), (hero.Count, ((HeroRow)hero.GetDataRow(2)).Name, ((HeroRow)elite.GetDataRow(2)).Name, ((HeroRow)((DataTableBase)main["extra"]).GetDataRow(4)).Name));
        }

        [Fact]
        public void MalformedRowsAndMissingAssetsAreReportedAndAddNoTable()
        {
            LuaTable main = Main;
            Scene.Run(1);
            main.Call("LoadBrokenTables", typeof(HeroRow));
            Scene.Run(3);

            // Neither the missing asset nor the table with a bad row leaves a table behind, and
            // each failure is written to the log instead.
            Assert.Equal(0, GameEntry.GetComponent<DataTableComponent>().Count);
            string log = main.GetStringField("log");
            Assert.StartsWith("loading broken;Error ", log);
            Assert.Contains("Error Can not load data table 'Missing' from 'Assets/DataTables/Missing.txt': Can not find asset 'Assets/DataTables/Missing.txt'.;", log);
            Assert.Contains("Error Can not load data table 'Broken' from 'Assets/DataTables/Broken.txt': Can not parse data row '2\tBirch\tfive'.;", log);
        }

        [Fact]
        public void LuaReadsTheBuildInfoFromItsConfigText()
        {
            LuaTable main = Main;
            Scene.Run(1);
            main.Call("InitConfig", "");
            Scene.Run(3);
            main.Call("ReadConfig", "");
            Assert.Equal("Default title", GameEntry.GetComponent<LocalizationComponent>().GetString("Config.Title"));
            // Pointing the build-info asset at a data table's text makes the second InitConfig
            // fail to parse, and that failure is the last entry the log is checked for.
            Engine.SetSerializedField(GameEntry.GetComponent<ConfigComponent>(), "m_BuildInfoAssetName", "Assets/DataTables/Hero.txt");
            main.Call("InitConfig", "");
            Scene.Run(3);

            Assert.StartsWith("config nil false;config http://127.0.0.1:8080/launch true true 0;config http://127.0.0.1:8080/launch true;"
                + "Error Can not parse build info from 'Assets/DataTables/Hero.txt':", main.GetStringField("log"));
        }

        [Fact]
        public void LuaMakesCaptureCompleteEventArgs()
        {
            LuaTable main = Main;
            main.Call("Capture", "shots/1.png");

            // No frame is run, so the capture event args are built and logged at once.
            Assert.Equal("capture shots/1.png true false;", main.GetStringField("log"));
        }
    }
}
