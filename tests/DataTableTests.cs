using System;
using GameFramework.DataTable;
using UnityEngine;
using UnityGameFramework.Runtime;
using Xunit;

namespace Tests
{
    public class HeroRow : IDataRow
    {
        public int Id { get; private set; }

        public string Name { get; private set; }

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
        [Fact]
        public void LoadedTablesHoldTheRowsOfTheirTextAssetsApartByName()
        {
            DataTableComponent dataTables = GameEntry.GetComponent<DataTableComponent>();
            Scene.Run(1);
            dataTables.LoadDataTable(typeof(HeroRow), "Hero", "Assets/DataTables/Hero.txt");
            dataTables.LoadDataTable(typeof(HeroRow), "Hero", "Assets/DataTables/Hero.txt", "Boss", "!");
            Assert.False(dataTables.HasDataTable(typeof(HeroRow)));
            Scene.Run(3);

            DataTableBase hero = dataTables.GetDataTable(typeof(HeroRow));
            DataTableBase boss = dataTables.GetDataTable(typeof(HeroRow), "Boss");
            Assert.Equal((3, "Birch", "Birch!"), (hero.Count, ((HeroRow)hero.GetDataRow(2)).Name, ((HeroRow)boss.GetDataRow(2)).Name));
            Assert.Equal(2, dataTables.Count);
            Assert.Equal(0, dataTables.CreateDataTable(typeof(HeroRow), "Extra").Count);
            Assert.Equal(3, dataTables.GetAllDataTables().Length);
            Assert.True(dataTables.DestroyDataTable(typeof(HeroRow), "Boss"));
            Assert.False(dataTables.HasDataTable(typeof(HeroRow), "Boss"));
            Assert.True(dataTables.HasDataTable(typeof(HeroRow)));
            Assert.Throws<GameFramework.GameFrameworkException>(() => dataTables.CreateDataTable(typeof(HeroRow), null, "4\tDune\t1"));
        }

        [Fact]
        public void MalformedRowsAndMissingAssetsAreLoggedAndAddNoTable()
        {
            DataTableComponent dataTables = GameEntry.GetComponent<DataTableComponent>();
            Scene.Run(1);
            dataTables.LoadDataTable(typeof(HeroRow), "Broken", "Assets/DataTables/Broken.txt");
            dataTables.LoadDataTable(typeof(HeroRow), "Missing", "Assets/DataTables/Missing.txt", "Missing");
            Scene.Run(3);

            Assert.Equal(0, dataTables.Count);
            Assert.Contains(("Can not load data table 'Broken' from 'Assets/DataTables/Broken.txt': Can not parse data row '2\tBirch\tfive'.", LogType.Error), EngineLog);
            Assert.Contains(("Can not load data table 'Missing' from 'Assets/DataTables/Missing.txt': Can not find asset 'Assets/DataTables/Missing.txt'.", LogType.Error), EngineLog);
            Assert.Throws<GameFramework.GameFrameworkException>(() => dataTables.CreateDataTable(typeof(HeroRow), "Dup", "1\tA\t1\n1\tB\t2"));
            Assert.False(dataTables.HasDataTable(typeof(HeroRow), "Dup"));
        }

        [Fact]
        public void ConfigReadsTheBuildInfoFromItsConfigText()
        {
            ConfigComponent config = GameEntry.GetComponent<ConfigComponent>();
            Scene.Run(1);
            Assert.Null(config.GetLaunchWebUrl());
            config.InitBuildInfo();
            Scene.Run(3);
            Assert.Equal(("http://127.0.0.1:8080/launch", true), (config.GetLaunchWebUrl(), config.IsResolve()));

            Engine.SetSerializedField(config, "m_BuildInfoAssetName", "Assets/DataTables/Hero.txt");
            config.InitBuildInfo();
            Scene.Run(3);
            Assert.Contains(EngineLog, e => e.Message.StartsWith("Can not parse build info from 'Assets/DataTables/Hero.txt'") && e.Type == LogType.Error);
        }
    }
}
