-- Entrance procedure for the tests: records each hook and its arguments in Main.log.
local Main = { log = "" }
Main.__index = Main

local function record(text)
    Main.log = Main.log .. text .. ";"
end

function Main.New(adapter)
    record("New")
    return setmetatable({ adapter = adapter }, Main)
end

function Main:OnInit(owner)
    record("OnInit")
end

function Main:OnEnter(owner)
    record("OnEnter")
end

function Main:OnUpdate(owner, elapseSeconds, realElapseSeconds)
    record(string.format("OnUpdate %s %.3f %.3f", getmetatable(self) == Main and owner ~= nil, elapseSeconds, realElapseSeconds))
end

function Main:OnLeave(owner)
    record("OnLeave")
end

function Main:OnDestroy(owner)
    record("OnDestroy")
end

function Main.Describe(...)
    local parts = {}
    for i = 1, select("#", ...) do
        local value = select(i, ...)
        parts[i] = type(value) == "table" and value.name or tostring(value)
    end
    record("Describe " .. table.concat(parts, " "))
    return select("#", ...)
end

-- Calls into C# through a wrap: a property set and get, equality, tostring, and calls with a wrong
-- argument type and a wrong argument count, each caught by pcall.
function Main.Probe()
    local resource = GameEntry.ResourceComponent
    resource.UnloadUnusedAssetsInterval = 7
    local typeOk, typeError = pcall(resource.LoadAsset, resource, "Assets/Res/Note.txt", 5)
    local countOk, countError = pcall(resource.LoadAsset, resource)
    record(string.format("Probe %s %s %s %s %s %s", resource.UnloadUnusedAssetsInterval, tostring(resource == GameEntry.ResourceComponent),
        tostring(resource), tostring(typeOk), tostring(countOk), countError))
    return typeError
end

function OnApplicationError(message)
    record("Error " .. tostring(message))
end

return Main
