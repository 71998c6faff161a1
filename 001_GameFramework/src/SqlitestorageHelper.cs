/*
 * Stores game data in a SQLite file under Unity's persistent data path and exchanges rows with Lua
 * as text. Open creates the connection and the one command object that every later call reuses, so
 * Open must succeed before any query. Each call overwrites the command text and runs it at once.
 * Writes take a LuaTable whose pairs become quoted columns and values, and reads come back as a
 * Lua table-constructor string.
 */
using GameFramework;
using GameFramework.Localstorage;
using LuaInterface;
using Mono.Data.Sqlite;
using System;
using System.Collections;
using UnityEngine;

public class SqlitestorageHelper : ILocalstorageHelper
{
    private SqliteConnection connection;
    private SqliteCommand command;

    public event EventHandler<LocalstorageConnectSuccessEventArgs> ConnectSuccessEventHandler;

    public event EventHandler<LocalstorageConnectFaildEventArgs> ConnectFaildEventHandler;

    public void Open(string ConnectionString)
    {
        // ConnectionString is only a file name here; for example "save.db" gives data
        // source=<persistentDataPath>/save.db.
        connection = new SqliteConnection("data source=" + Application.persistentDataPath + "/" + ConnectionString);
        try
        {
            connection.Open();
            command = connection.CreateCommand();
            // Success and failure are reported through events, not a return value; after a failed
            // Open, command stays null.
            ConnectSuccessEventHandler(this, new LocalstorageConnectSuccessEventArgs(this));
        }
        catch (Exception e)
        {
            ConnectFaildEventHandler(this, new LocalstorageConnectFaildEventArgs(this, e.Message));
        }
    }

    /// <summary>
    /// 关闭连接
    /// </summary>
    public void Close()
    {
        connection.Close();
    }

    /// <summary>
    /// 执行无返回查询语句
    /// </summary>
    /// <param name="QueryString"></param>
    /// <returns></returns>
    public int ExecuteQuery(string QueryString)
    {
        command.CommandText = QueryString;
        return command.ExecuteNonQuery();
    }

    /// <summary>
    /// 插入数据
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="Table"></param>
    /// <param name="Data"></param>
    /// <returns></returns>
    public int Insert<T>(string Table, T Data)
    {
        // Example: the table {name="O'Neil"} gives insert into T (`name`)values('O''Neil'); every
        // value is sent quoted as text.
        command.CommandText = string.Format("insert into {0} {1}", Table, InsertLuaTable(Data));
        return command.ExecuteNonQuery();
    }

    /// <summary>
    /// 查询数据
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="QueryString"></param>
    /// <returns></returns>
    public T[] Select<T>(string QueryString)
    {
        command.CommandText = QueryString;
        using (var reader = command.ExecuteReader())
        {
            // Rows become a Lua table literal. For example, columns id and name over two rows give
            // {{id="1",name="a"},{id="2",name="b"}}, and no rows give {}.
            string result = "{";
            string[] names = new string[reader.FieldCount];
            for (int i = 0; i < reader.FieldCount; i++)
            {
                names[i] = reader.GetName(i);
            }
            while (reader.Read())
            {
                result += "{";
                for (int i = 0; i < names.Length; i++)
                {
                    result += names[i] + "=\"" + EscapeLuaString(reader[names[i]]) + "\",";
                }
                result = result.TrimEnd(',') + "},";
            }

            // The whole result is one string in a single-element array, so T must be string or the
            // cast throws InvalidCastException.
            return new T[] { (T)(object)(result.TrimEnd(',') + "}") };
        }
    }

    /// <summary>
    /// 更新数据
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="Table"></param>
    /// <param name="Key"></param>
    /// <param name="Data"></param>
    /// <returns></returns>
    public int Update<T>(string Table, string Key, T Data)
    {
        // Key is placed as the raw where clause, such as "id=3", and UpdateLuaTable supplies the
        // set list.
        command.CommandText = string.Format("update {0} set {1} where {2}", Table, UpdateLuaTable(Data), Key);
        return command.ExecuteNonQuery();
    }

    /// <summary>
    /// 删除数据
    /// </summary>
    /// <param name="Table"></param>
    /// <param name="Key"></param>
    /// <returns></returns>
    public  int Delete(string Table, string Key)
    {
        command.CommandText = string.Format("delete from {0} where {1}", Table, Key);
        return command.ExecuteNonQuery();
    }

    public string InsertLuaTable(object Data)
    {
        // Data is expected to be a LuaTable; any other type makes the as-cast yield null.
        LuaTable table = Data as LuaTable;
        string keys = "";
        string values = "";
        foreach (DictionaryEntry item in table.ToDictTable())
        {
            keys += "`" + EscapeKey(item.Key) + "`,";
            values += "'" + EscapeValue(item.Value) + "',";
        }
        return "(" + keys.TrimEnd(',') + ")" + "values" + "(" + values.TrimEnd(',') + ")";
    }

    public string UpdateLuaTable(object Data)
    {
        LuaTable table = Data as LuaTable;
        string assignments = "";
        foreach (DictionaryEntry item in table.ToDictTable())
        {
            assignments += "`" + EscapeKey(item.Key) + "`='" + EscapeValue(item.Value) + "',";
        }
        return assignments.TrimEnd(',');
    }

    /// <summary>
    /// Doubling the quote character escapes it inside a quoted identifier or value: a`b becomes
    /// `a``b`, and O'Neil becomes 'O''Neil'.
    /// </summary>
    private static string EscapeKey(object key)
    {
        return Convert.ToString(key).Replace("`", "``");
    }

    private static string EscapeValue(object value)
    {
        return Convert.ToString(value).Replace("'", "''");
    }

    private static string EscapeLuaString(object value)
    {
        // Backslashes are escaped first so that the ones added for quotes and line breaks are not
        // doubled again.
        return Convert.ToString(value).Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n").Replace("\r", "\\r");
    }
}
