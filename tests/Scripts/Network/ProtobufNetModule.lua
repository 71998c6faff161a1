-- A network module for NetworkChannelProtobufLuaHelper: framing settings, the packet ids, and the
-- channel's events recorded in `events`.
local LuaPacket = GameFramework.Network.NetworkChannelProtobufLuaHelper.LuaPacket

local M = {
    packetHeaderLength = 2, commandLength = 2, littleEndian = 1, heartBeatInterval = 1, events = {},
    Protocol = { C2S = { { Id = 5 }, { Id = 6 } }, S2C = { { Id = 5 } } },
}

function M:Start(name, host, port)
    self.helper = GameFramework.Network.NetworkChannelProtobufLuaHelper.New(self)
    self.channel = GameEntry.NetworkComponent:CreateNetworkChannel(name, self.helper)
    self.channel:Connect(host, port)
end

function M:OnNetworkConnected(e)
    table.insert(self.events, "connected")
    self.channel:Send(LuaPacket.New(5, "\0\1\255"))
    self.channel:Send(LuaPacket.New(6, "unknown"))
end

function M:OnMessage(packet)
    table.insert(self.events, "message " .. packet.Id)
    self.buffer = packet.buffer
end

function M:OnNetworkSendPacket(e) table.insert(self.events, "sent") end
function M:OnNetworkMissHeartBeat(e) table.insert(self.events, "missed") end
function M:OnNetworkCustomError(e) table.insert(self.events, "custom error") end
function M:OnNetworkError(e) table.insert(self.events, "error") end
function M:OnNetworkClosed(e) table.insert(self.events, "closed") end

return M
