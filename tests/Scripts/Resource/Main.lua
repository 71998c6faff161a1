-- Entrance procedure for the resource tests: loads assets and runs the resource update through
-- GameEntry.ResourceComponent, recording what the callbacks and the component report in Main.log.
local Main = { log = "", assets = {} }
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
    if Main.step then
        Main.step(GameEntry.ResourceComponent)
    end
end

function Main:OnLeave(owner)
end

function Main:OnDestroy(owner)
end

local callbacks = GameFramework.Resource.LoadAssetCallbacks.New(
    function(name, asset, duration, userData)
        Main.assets[name] = asset
        record(string.format("Loaded %s %s %s", name, tostring(asset), userData))
    end,
    function(name, status, message, userData)
        record(string.format("Failed %s %d %s", name, status, message))
    end,
    function(name, progress, userData)
    end,
    function(name, dependency, loaded, total, userData)
        record(string.format("Dependency %s %s %d/%d", name, dependency, loaded, total))
    end)

function Main.Load(...)
    for _, name in ipairs({...}) do
        GameEntry.ResourceComponent:LoadAsset(name, callbacks, "user")
    end
end

function Main.Unload(name, force)
    local resource = GameEntry.ResourceComponent
    resource:UnloadAsset(Main.assets[name])
    if force then
        resource:ForceUnloadUnusedAssets(false)
    else
        resource:UnloadUnusedAssets(false)
    end
end

local function group(resource, name)
    return string.format("%s %s %d/%d %d/%d %.2f", name, tostring(resource:GetResourceGroupReady(name)),
        resource:GetResourceGroupReadyResourceCount(name), resource:GetResourceGroupResourceCount(name),
        resource:GetResourceGroupTotalReadyLength(name), resource:GetResourceGroupTotalLength(name), resource:GetResourceGroupProgress(name))
end

-- Package mode (2: updatable) from the read-only version list, then the update from UpdatePrefixUri.
function Main.Update(version, length, hashCode, zipLength, zipHashCode)
    local resource = GameEntry.ResourceComponent
    resource:SetResourceMode(2)
    resource:InitResources()
    record(string.format("Init %d %d", resource.InternalResourceVersion, resource:CheckVersionList(version)))
    resource:UpdateVersionList(length, hashCode, zipLength, zipHashCode)
    Main.step = function(resource)
        if resource.UpdatingCount == 0 then
            resource:CheckResources()
            record(string.format("Check %d %d %s %s", resource.InternalResourceVersion, resource.UpdateWaitingCount, group(resource, "base"), group(resource, "extra")))
            resource:UpdateResources()
            Main.step = function(resource)
                if resource.UpdatingCount + resource.UpdateWaitingCount == 0 then
                    record(string.format("Updated %d %s %s", resource:CheckVersionList(version), group(resource, "base"), group(resource, "extra")))
                    Main.step = nil
                end
            end
        end
    end
end

-- Package mode (1) with a variant and a decrypt callback that upper-cases what it is given.
function Main.Decrypt(variant, ...)
    local resource = GameEntry.ResourceComponent
    resource:SetResourceMode(1)
    resource:InitResources()
    resource:SetCurrentVariant(variant)
    resource:SetDecryptResourceCallback(function(name, variant, loadType, length, hashCode, storageInReadOnly, bytes)
        record(string.format("Decrypt %s %s %s", name, variant, tostring(storageInReadOnly)))
        return string.upper(bytes)
    end)
    record(string.format("Exist %s %d", tostring(resource:ResourceExist("Res/Greeting.txt", variant)), resource:GetResourceZipLength("Res/Greeting.txt", variant)))
    Main.Load(...)
end

return Main
