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

function OnApplicationError(message)
    record("Error " .. tostring(message))
end

return Main
