-- The entrance procedure: the game's first script, run by the procedure component through a
-- ProcedureLuaAdapter. New builds the procedure's table; the adapter passes it as self to each hook.
local Main = {}
Main.__index = Main

function Main.New(adapter)
    return setmetatable({ adapter = adapter, frames = 0 }, Main)
end

function Main:OnInit(owner)
    print("Main.OnInit")
end

function Main:OnEnter(owner)
    print("Main.OnEnter")
end

function Main:OnUpdate(owner, elapseSeconds, realElapseSeconds)
    self.frames = self.frames + 1
end

function Main:OnLeave(owner)
    print(string.format("Main.OnLeave after %d frames", self.frames))
end

function Main:OnDestroy(owner)
    print("Main.OnDestroy")
end

-- Errors and fatal logs of the framework and the engine come here.
function OnApplicationError(message)
    print("OnApplicationError: " .. tostring(message))
end

return Main
