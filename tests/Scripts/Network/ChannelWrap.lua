-- Drives network channels from Lua through the NetworkComponent and NetworkChannel wraps, recording what
-- the component and the channel's callbacks report in `log`.
local NetworkChannel = GameFramework.Network.NetworkManager.NetworkChannel
local NetworkChannelLuaHelper = GameFramework.Network.NetworkChannelLuaHelper
local M = { log = {} }

local function record(...)
    local words = {}
    for i = 1, select("#", ...) do
        words[i] = tostring((select(i, ...)))
    end
    table.insert(M.log, table.concat(words, " "))
end

function M.Components()
    local helper = NetworkChannelLuaHelper.New(require("LuaNetModule"))
    local network = GameEntry.NetworkComponent
    network:CreateNetworkChannel("a", helper)
    local tableHelper = { PacketHeaderLength = 4, Initialize = function(self, channel) self.channel = channel end, Shutdown = function(self) end }
    local b = network:CreateNetworkChannelLua("b", tableHelper)
    record(network.NetworkChannelCount, network:HasNetworkChannel("b"), network:GetNetworkChannel("a").Name, #network:GetAllNetworkChannels(), tableHelper.channel == b)
    record(network:DestroyNetworkChannel("a"), network:DestroyNetworkChannel("a"), network.NetworkChannelCount, (pcall(network.CreateNetworkChannel, network, "b", helper)))
end

function M.Connect(host, port)
    local channel = NetworkChannel.New("c", NetworkChannelLuaHelper.New(require("LuaNetModule")))
    channel.NetworkChannelConnected = function(c, userData)
        record("connected", c.Name, userData, c.Connected, c.NetworkType, c.RemotePort == port, c.LocalPort > 0)
        M.address = c.RemoteIPAddress
    end
    channel.NetworkChannelSended = function(c, bytesSent, userData) record("sent", bytesSent, userData) end
    channel.NetworkChannelCustomError = function(c, customErrorData) record("custom error", customErrorData) end
    channel.NetworkChannelMissHeartBeat = function(c, missCount)
        record("missed", missCount)
        if missCount == 2 then
            c:Close()
        end
    end
    channel.NetworkChannelClosed = function(c) record("closed", c.Connected) end
    channel.NetworkChannelError = function(c, errorCode, errorMessage) record("error", errorCode) end
    channel:RegisterHandler({ Id = 3, Handle = function(self, sender, packet) record("handled", sender == channel) end })
    channel.HeartBeatInterval = 0.5
    channel.ResetHeartBeatElapseSecondsWhenReceivePacket = true
    channel.ReceiveBufferSize = 4096
    channel.SendBufferSize = channel.ReceiveBufferSize
    channel:Connect(host, port)
    M.channel = channel
end

function M.Update(seconds)
    M.channel:Update(seconds, seconds)
end

-- Packet 2 by its protocol, then raw frames of packet 3 (a 4-byte length counting itself, a 2-byte id).
function M.Send()
    local c = M.channel
    c:Send(2, { n = 1, k = 7, v = "seven" })
    c:Send(2, { n = 1, k = 8, v = "eight" }, "table")
    c:Send("\6\0\0\0\3\0")
    c:Send("\6\0\0\0\3\0", "bytes")
    c:Send("..\6\0\0\0\3\0", 2, 6)
    c:Send("..\6\0\0\0\3\0", 2, 6, "slice")
end

function M.Reconnect(port)
    M.channel:Connect(M.address, port, "again")
end

function M.Shutdown()
    M.channel:Shutdown()
    M.channel:Dispose()
    record("shut down", M.channel.Connected, M.channel.HeartBeatInterval, M.channel.SendBufferSize)
end

return M
