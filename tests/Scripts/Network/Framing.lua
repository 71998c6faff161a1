-- Builds a NetworkChannelLuaHelper module with the given header, string and map lengths and byte order
-- (packet 9 is sent with a vector of pairs and read back with a map; packet 10 sends and reads a float and a
-- map), and a packet of each to send.
return function(lengths, littleEndian)
    local s2c = { { name = "c", type = "char" }, { name = "str", type = "string" }, { name = "m", type = "map", keyType = "short", valueType = "short" } }
    local c2s = { s2c[1], s2c[2], { name = "vec", type = "vector", struct = { { name = "k", type = "short" }, { name = "v", type = "short" } } } }
    local floatAndMap = { { name = "f", type = "float" }, s2c[3] }
    return {
        module = {
            packetHeaderLength = lengths, commandLength = 2, littleEndian = littleEndian, stringLength = lengths, mapLength = lengths,
            Protocol = { C2S = { { id = 9, struct = c2s }, { id = 10, struct = floatAndMap } }, S2C = { { id = 9, struct = s2c }, { id = 10, struct = floatAndMap } } },
        },
        packet = { c = 200, str = "ab", vec = { { k = 1, v = 10 }, { k = 2, v = 20 } } },
        floatAndMap = { f = 1.5, m = { 10, 20 } },
    }
end
