-- Entrance procedure for the UI tests: groups, forms and commands through the UI wraps. Each form's
-- script table records the calls the UIFormLogicLuaAdapter makes on it in Main.log.
local Main = { log = "", forms = {} }
Main.__index = Main

local function record(text)
    Main.log = Main.log .. text .. ";"
end

function Main.New(adapter)
    return setmetatable({}, Main)
end

function Main:OnInit(owner)
end

function Main:OnEnter(owner)
end

function Main:OnUpdate(owner, elapseSeconds, realElapseSeconds)
end

function Main:OnLeave(owner)
end

function Main:OnDestroy(owner)
end

local Form = {}
Form.__index = Form

function Form:setUIFormLogic(logic)
    record(self.name .. " setUIFormLogic " .. tostring(logic ~= nil))
end

function Form:OnOpen(userData)
    record(self.name .. " OnOpen " .. tostring(userData == self))
end

function Form:OnClose(userData)
    record(self.name .. " OnClose " .. tostring(userData))
end

function Form:OnRefocus(userData)
    record(self.name .. " OnRefocus " .. tostring(userData))
end

function Form:OnDepthChanged(uiGroupDepth, depthInUIGroup)
    record(string.format("%s OnDepthChanged %d %d", self.name, uiGroupDepth, depthInUIGroup))
end

function Form:OnUpdate(elapseSeconds, realElapseSeconds)
    self.updates = self.updates + 1
end

for _, event in ipairs({ "OnPause", "OnResume", "OnCover", "OnReveal" }) do
    Form[event] = function(self)
        record(self.name .. " " .. event)
    end
end

local UI = "UnityGameFramework.Runtime."

function Main.Groups()
    local ui = GameEntry.UIComponent
    record(string.format("Groups %s %s %s %d %s", tostring(ui:AddUIGroup("Main", 10, UI .. "CanvasUIGroupHelper")),
        tostring(ui:AddUIGroup("Top", 20, UI .. "CanvasUIGroupAutoMatchHelper")), tostring(ui:AddUIGroup("Main")),
        ui.UIGroupCount, tostring(ui:HasUIGroup("Top"))))
end

function Main.Open(name, group, pause)
    local form = setmetatable({ name = name, updates = 0 }, Form)
    form.serialId = GameEntry.UIComponent:OpenUIForm("Assets/UI/Form.prefab", group, pause, form)
    Main.forms[name] = form
    return form.serialId
end

function Main.Updates(name)
    return Main.forms[name].updates
end

function Main.Close(name, userData)
    GameEntry.UIComponent:CloseUIForm(Main.forms[name].serialId, userData)
end

function Main.Refocus(name, userData)
    local ui = GameEntry.UIComponent
    ui:RefocusUIForm(ui:GetUIForm(Main.forms[name].serialId), userData)
end

function Main.Lock(name)
    local ui = GameEntry.UIComponent
    ui:SetUIFormLocked(ui:GetUIForm(Main.forms[name].serialId), true)
    ui.InstanceExpireTime = 0
    ui.InstanceAutoReleaseInterval = 0
end

function Main.OpenMissing()
    return select(2, pcall(Main.Open, "lost", "Missing", false))
end

function Main.Describe(e)
    record(string.format("Closed %s %s %s %s", tostring(e.SerialId == Main.forms.second.serialId), e.UIFormAssetName,
        tostring(e.UserData), tostring(e.Id == UnityGameFramework.Runtime.CloseUIFormCompleteEventArgs.EventId)))
end

function Main.Rematch(helper, depth)
    helper:ResetScreenMatch()
    helper:SetDepth(depth)
end

function OnCommand(...)
    record("OnCommand " .. table.concat({ ... }, " "))
end

function Main.Bind(command, itemCommand, binding)
    command:AddEvent()
    itemCommand:AddEvent()
    record(string.format("Bind %s %d %s", command.Command, itemCommand.Type, tostring(binding)))
end

function Main.Unbind(command)
    command:RemoveEvent()
end

function Main.Aim(particle, delay, life)
    particle.delay = delay
    particle.life = life
    particle.speed = 0.5
    particle:setTarget({ x = 10, y = 0, z = 0 })
end

return Main
