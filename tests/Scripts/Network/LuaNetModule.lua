-- A network module for NetworkChannelLuaHelper: framing settings, a protocol using every field type, and
-- the channel's events recorded in `events`.
local all = {
    { name = "i", type = "int" }, { name = "u", type = "uint" }, { name = "f", type = "float" },
    { name = "s", type = "short" }, { name = "us", type = "ushort" }, { name = "l", type = "long" },
    { name = "ul", type = "ulong" }, { name = "c", type = "char" }, { name = "b", type = "byte" },
    { name = "bin", type = "binary" }, { name = "str", type = "string" },
    { name = "arr", type = "array", length = 2, struct = { { name = "v", type = "int" } } },
    { name = "vec", type = "vector", struct = { { name = "v", type = "string" } } },
}

local M = {
    packetHeaderLength = 4, commandLength = 2, littleEndian = 1, stringLength = 2, mapLength = 2,
    heartBeatTimes = 2, heartBeatInterval = 1, heartBeats = 0, events = {},
    Protocol = {
        C2S = {
            All = { id = 1, struct = all },
            Pair = { id = 2, struct = { { name = "n", type = "short" }, { name = "k", type = "int" }, { name = "v", type = "string" } } },
            Unknown = { id = 3 },
        },
        S2C = {
            All = { id = 1, struct = all },
            Pair = { id = 2, struct = { { name = "m", type = "map", keyType = "int", valueType = "string" } } },
        },
    },
}

-- The decoded data as text: keys sorted, the binary field in hex.
local function describe(value)
    if type(value) ~= "table" then
        return tostring(value)
    end
    local keys = {}
    for key in pairs(value) do
        keys[#keys + 1] = key
    end
    table.sort(keys, function(a, b) return tostring(a) < tostring(b) end)
    local parts = {}
    for i, key in ipairs(keys) do
        local text = key == "bin" and (value[key]:gsub(".", function(c) return string.format("%02X", c:byte()) end)) or describe(value[key])
        parts[i] = tostring(key) .. "=" .. text
    end
    return "{" .. table.concat(parts, ",") .. "}"
end

function M:Start(name, host, port)
    self.channel = GameEntry.NetworkComponent:CreateNetworkChannel(name, GameFramework.Network.NetworkChannelLuaHelper.New(self))
    self.channel:Connect(host, port)
end

function M:OnNetworkConnected(e)
    table.insert(self.events, "connected " .. e.NetworkChannel.Name)
    self.channel:Send(1, {
        i = -5, u = 4000000000, f = 1.5, s = -300, us = 60000, l = -1234567890123, ul = 1234567890123,
        c = 200, b = -100, bin = "\0\1\255", str = "héllo",
        arr = { { v = 1 }, { v = 2 } }, vec = { { v = "a" }, { v = "b" }, { v = "c" } },
    })
    self.channel:Send(2, { n = 1, k = 7, v = "seven" })
    self.channel:Send(3, {})
end

function M:OnMessage(id, data)
    self["message" .. id] = describe(data)
end

function M:SendHeartBeat()
    self.heartBeats = self.heartBeats + 1
end

function M:OnNetworkSendPacket(e) table.insert(self.events, "sent") end
function M:OnNetworkMissHeartBeat(e) table.insert(self.events, "missed") end
function M:OnNetworkCustomError(e) table.insert(self.events, "custom error"); self.customError = e end
function M:OnNetworkError(e) table.insert(self.events, "error") end
function M:OnNetworkClosed(e) table.insert(self.events, "closed") end

return M
