-- Entrance procedure for the world tests: each frame OnUpdate resumes the scenario the test names in
-- Main.scenario (none: nothing), which works through the components in GameEntry and records what it
-- sees in Main.log.
local Main = { log = "" }
Main.__index = Main

local function record(...)
    local parts = table.pack(...)
    for i = 1, parts.n do
        parts[i] = tostring(parts[i])
    end
    Main.log = Main.log .. table.concat(parts, " ", 1, parts.n) .. ";"
end

local function waitFor(condition)
    while not condition() do
        coroutine.yield()
    end
end

-- Marks a step the test looks at, and waits for the next frame.
local function step(name)
    Main.step = name
    coroutine.yield()
end

-- A wave file of 16-bit mono samples at 8000 Hz.
local function wave(samples)
    local data = string.rep(string.pack("<i2", 1000), samples)
    return string.pack("<c4I4c4c4I4I2I2I4I4I2I2c4I4", "RIFF", 36 + #data, "WAVE", "fmt ", 16, 1, 1, 8000, 16000, 2, 16, "data", #data) .. data
end

function Main.New(adapter)
    return setmetatable({}, Main)
end

function Main:OnEnter(owner)
    self.run = coroutine.create(Main[Main.scenario] or function() end)
end

function Main:OnUpdate(owner, elapseSeconds, realElapseSeconds)
    if coroutine.status(self.run) == "suspended" then
        local ok, message = coroutine.resume(self.run)
        if not ok then
            record("error " .. tostring(message))
        end
    end
end

function Main.entities()
    local entities = GameEntry.EntityComponent
    local logic = typeof(UnityGameFramework.Runtime.EntityLogic)
    local hero = "Assets/Entities/Hero.prefab"
    record("group", entities:AddEntityGroup("Heroes", 60, 8, 60, 0), entities:AddEntityGroup("Heroes", 1, 1, 1, 0), entities:HasEntityGroup("Heroes"), entities.EntityGroupCount)
    entities:ShowEntity(1, logic, hero, "Heroes")
    entities:ShowEntity(2, logic, hero, "Heroes", "sword")
    record("loading", entities:IsLoadingEntity(1), #entities:GetAllLoadingEntityIds(), entities:HasEntity(1))
    waitFor(function() return entities:HasEntity(2) end)
    Main.first, Main.second = entities:GetEntity(1), entities:GetEntity(2)
    record("shown", entities.EntityCount, #entities:GetEntities(hero), entities:IsValidEntity(Main.second), entities:IsLoadingEntity(1))

    entities:AttachEntity(2, 1, "Body/Hand")
    record("attached", entities:GetParentEntity(2) == Main.first, entities:GetChildEntities(Main.first)[1] == Main.second)
    entities:DetachEntity(2)
    record("detached", entities:GetParentEntity(Main.second), #entities:GetChildEntities(1))

    entities:HideEntity(2)
    record("hidden", entities:HasEntity(2), entities:IsValidEntity(Main.second))
    entities:ShowEntity(3, logic, hero, "Heroes")
    Main.third = entities:GetEntity(3)
    record("reused", Main.third == Main.second, entities:IsLoadingEntity(3))
    record("taken", pcall(entities.ShowEntity, entities, 3, logic, hero, "Heroes"))
    step("reused")
end

function Main.sounds()
    local sounds = GameEntry.SoundComponent
    record("groups", sounds:AddSoundGroup("Music", 1), sounds:AddSoundGroup("Voice", false, false, 0.5, 1), sounds:AddSoundGroup("Music", 2), sounds.SoundGroupCount, sounds:HasSoundGroup("Voice"))
    Main.mixer = sounds.AudioMixer
    local music = sounds:PlaySound("Assets/Sounds/Tone.wav", "Music")
    local voice = sounds:PlaySoundByByte(wave(4000), "Voice")
    record("ids", music, voice, sounds:IsLoadingSound(music), sounds:GetAllLoadingSoundSerialIds()[1], sounds:IsLoadingSound(voice))
    waitFor(function() return not sounds:IsLoadingSound(music) end)
    step("playing")
    sounds:PauseSound(music)
    step("paused")
    sounds:ResumeSound(music)
    step("resumed")
    sounds:SetSoundGroupMuteVolume("Voice", true, 0.25)
    record("stop", sounds:StopSound(music))
    step("stopped")
    record("again", sounds:StopSound(music), pcall(sounds.PauseSound, sounds, music))
    -- A table with numeric x and y is a position; any other table is userData and leaves the agent in place.
    local placed = sounds:PlaySound("Assets/Sounds/Tone.wav", "Music", { x = 1, y = 2, z = 3 })
    waitFor(function() return not sounds:IsLoadingSound(placed) end)
    sounds:StopSound(placed)
    local noted = sounds:PlaySound("Assets/Sounds/Tone.wav", "Music", { note = "x" })
    waitFor(function() return not sounds:IsLoadingSound(noted) end)
    step("noted")
end

function Main.scenes()
    local scenes = GameEntry.SceneComponent
    local main, battle = "Assets/Scenes/Main.unity", "Assets/Scenes/Battle.unity"
    Main.camera = scenes.MainCamera
    scenes:LoadScene(main)
    scenes:LoadScene(battle, "data")
    record("loading", scenes:SceneIsLoading(main), #scenes:GetLoadingSceneAssetNames(), scenes:SceneIsLoaded(main), pcall(scenes.UnloadScene, scenes, main))
    waitFor(function() return scenes:SceneIsLoaded(battle) end)
    record("loaded", scenes:GetLoadedSceneAssetNames()[1], #scenes:GetLoadedSceneAssetNames(), scenes:SceneIsLoading(main), pcall(scenes.LoadScene, scenes, main))
    step("loaded")
    scenes:UnloadScene(main)
    scenes:UnloadScene(battle, "data")
    record("unloading", scenes:SceneIsUnloading(main), #scenes:GetUnloadingSceneAssetNames(), scenes:SceneIsLoaded(main))
    waitFor(function() return not scenes:SceneIsUnloading(battle) end)
    record("unloaded", #scenes:GetLoadedSceneAssetNames(), UnityGameFramework.Runtime.SceneComponent.GetSceneName(main))
    step("unloaded")
end

-- Reads and renames an entity logic through its binding.
function Main.DescribeLogic(logic, entity)
    local before = logic.Name
    logic.Name = "Renamed"
    Main.cachedTransform = logic.CachedTransform
    return string.format("%s %s %s %s", before, logic.Name, tostring(logic.IsAvailable), tostring(logic.Entity == entity))
end

return Main
