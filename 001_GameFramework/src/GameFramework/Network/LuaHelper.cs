using System;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;

namespace GameFramework.Network
{
    /// <summary>
    /// Lua 辅助方法。
    /// </summary>
    public static class LuaHelper
    {
        /// <summary>
        /// 将 Lua 协议结构列表转为数据格式列表。Each entry is a table with name, type, keyType, valueType, length
        /// and a nested struct list, read in the list's order; a missing list gives an empty one.
        /// </summary>
        /// <param name="strust">Lua 协议结构列表。</param>
        /// <returns>数据格式列表。</returns>
        public static List<NetworkChannelLuaHelper.DataFormat> ToDataFormat(LuaTable strust)
        {
            List<NetworkChannelLuaHelper.DataFormat> dataFormats = new List<NetworkChannelLuaHelper.DataFormat>();
            if (strust == null)
            {
                return dataFormats;
            }

            foreach (DictionaryEntry pair in strust.ToDictTable())
            {
                LuaTable field = (LuaTable)pair.Value;
                dataFormats.Add(new NetworkChannelLuaHelper.DataFormat
                {
                    name = field.GetStringField("name"),
                    type = field.GetStringField("type"),
                    keyType = field.GetStringField("keyType"),
                    valueType = field.GetStringField("valueType"),
                    length = Convert.ToInt32(field.GetStringField("length")),
                    strust = ToDataFormat(field.GetTable<LuaTable>("struct")),
                });
            }

            return dataFormats;
        }
    }
}
