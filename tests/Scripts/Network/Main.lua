-- Entrance procedure for the network tests; the tests drive the network modules beside it.
local Main = {}
Main.__index = Main

function Main.New(adapter)
    return setmetatable({}, Main)
end

function Main:OnInit(owner) end
function Main:OnEnter(owner) end
function Main:OnUpdate(owner, elapseSeconds, realElapseSeconds) end
function Main:OnLeave(owner) end
function Main:OnDestroy(owner) end

return Main
