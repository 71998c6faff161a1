-- Entrance procedure for the data table and config tests: the tests call its functions; what they
-- see, and every error the framework reports, is recorded in Main.log.
local Main = { log = "" }

local function record(...)
    local parts = { ... }
    for i = 1, select("#", ...) do
        parts[i] = tostring(parts[i])
    end
    Main.log = Main.log .. table.concat(parts, " ") .. ";"
end

function Main.New(adapter)
    return Main
end

function Main.LoadTables(rowType)
    local dataTables = GameEntry.DataTableComponent
    dataTables:LoadDataTable(rowType, "Hero", "Assets/DataTables/Hero.txt", 7)
    dataTables:LoadDataTable(rowType, "Hero", "Assets/DataTables/Hero.txt", "Boss")
    dataTables:LoadDataTable(rowType, "Hero", "Assets/DataTables/Hero.txt", "Elite", "!")
    record("loading", dataTables.Count, dataTables:HasDataTable(rowType))
end

function Main.UseTables(rowType)
    local dataTables = GameEntry.DataTableComponent
    Main.hero = dataTables:GetDataTable(rowType)
    Main.elite = dataTables:GetDataTable(rowType, "Elite")
    record("loaded", dataTables.Count, #dataTables:GetAllDataTables(), dataTables:HasDataTable(rowType), dataTables:HasDataTable(rowType, "Boss"))
    Main.extra = dataTables:CreateDataTable(rowType, "Extra", "4\tDune\t1")
    record("created", dataTables.Count, (pcall(dataTables.CreateDataTable, dataTables, rowType, "Boss")))
    record("destroyed", dataTables:DestroyDataTable(rowType, "Boss"), dataTables:DestroyDataTable(rowType, "Boss"), dataTables:DestroyDataTable(rowType), dataTables.Count)
end

function Main.LoadBrokenTables(rowType)
    local dataTables = GameEntry.DataTableComponent
    dataTables:LoadDataTable(rowType, "Broken", "Assets/DataTables/Broken.txt")
    dataTables:LoadDataTable(rowType, "Missing", "Assets/DataTables/Missing.txt", "Missing", nil)
    record("loading broken")
end

function Main.InitConfig()
    local config = GameEntry.ConfigComponent
    config:InitBuildInfo()
    config:InitDefaultDictionary()
    record("config", config:GetLaunchWebUrl(), config:IsResolve())
end

function Main.ReadConfig()
    local config = GameEntry.ConfigComponent
    record("config", config:GetLaunchWebUrl(), config:IsResolve(), config.BuildInfo ~= nil, config.DeviceModelConfig)
end

function Main.Capture(path)
    local CaptureCompleteEventArgs = UnityGameFramework.Runtime.CaptureCompleteEventArgs
    local e = CaptureCompleteEventArgs.New(path)
    record("capture", e.Path, e.Id == CaptureCompleteEventArgs.EventId, (pcall(CaptureCompleteEventArgs.New)))
end

function OnApplicationError(message)
    record("Error " .. tostring(message))
end

return Main
