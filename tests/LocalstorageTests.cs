/*
 * Checks the local storage module against a SQLite database file in a fresh temporary folder. Rows
 * are written from Lua tables defined once in the constructor, through Insert, Update and Delete.
 * They are read back with Select<string>, which returns each result set as one Lua table literal.
 * The connect events are recorded in m_Events so a failed Open and a successful Open can be
 * compared in order. The second test stores text with quotes, SQL fragments, backslashes and line
 * breaks, and checks that Lua reads the same strings back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GameFramework;
using GameFramework.Localstorage;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class LocalstorageTests : SceneTest
    {
        private readonly ILocalstorageManager m_Storage = GameFrameworkEntry.GetModule<ILocalstorageManager>();
        private readonly LuaState m_Lua;
        private readonly List<string> m_Events = new List<string>();

        public LocalstorageTests()
        {
            Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
            m_Storage.ConnectSuccessEventHandler += (sender, e) => m_Events.Add("success");
            m_Storage.ConnectFaildEventHandler += (sender, e) => m_Events.Add("faild " + e.Message);
            // This is the Lua state behind the entrance module, used to build the row tables.
            m_Lua = Main.GetLuaState();
            // These globals are used as rows: cat has no id, quote holds an apostrophe, drop holds
            // SQL text, and odd holds double quotes, a backslash and a line break.
            m_Lua.DoString("ann = { id = 1, name = 'ann' } bob = { id = 2, name = 'bob' } cat = { name = 'cat' } quote = { name = \"it's\" } drop = { name = \"'); drop table users; --\" } odd = { name = 'a \"b\" \\\\ c\\nd' }");
        }

        public override void Dispose()
        {
            base.Dispose();
            Directory.Delete(Application.persistentDataPath, true);
        }

        [Fact]
        public void StoresRowsFromLuaTables()
        {
            // The interface resolves to the concrete manager, and a second request returns the
            // same instance.
            Assert.IsType<LocalstorageManager>(m_Storage);
            Assert.Same(m_Storage, GameFrameworkEntry.GetModule<ILocalstorageManager>());

            // There is no folder named none inside the temporary folder, so SQLite reports error
            // 14 and the failure event carries its message.
            m_Storage.Open("none/game.db");
            m_Storage.Open("game.db");
            Assert.Equal(new[] { "faild SQLite Error 14: 'unable to open database file'.", "success" }, m_Events);

            m_Storage.ExecuteQuery("create table users (id integer, name text)");
            // Each call returns the number of affected rows, which is one here.
            Assert.Equal(1, m_Storage.Insert("users", m_Lua.GetTable("ann")));
            Assert.Equal(1, m_Storage.Insert("users", m_Lua.GetTable("bob")));
            // cat has no id field, so only the name changes and the row keeps id 2.
            Assert.Equal(1, m_Storage.Update("users", "id = 2", m_Lua.GetTable("cat")));
            Assert.Equal(1, m_Storage.Delete("users", "id = 1"));
            // After ann is deleted only one row remains. Values come back as quoted strings, so id
            // 2 reads "2".
            Assert.Equal(new[] { "{{id=\"2\",name=\"cat\"}}" }, m_Storage.Select<string>("select * from users"));

            m_Storage.Close();
            // With the connection closed, queries throw instead of running.
            Assert.Throws<InvalidOperationException>(() => m_Storage.ExecuteQuery("select 1"));
        }

        [Fact]
        public void ValuesWithQuotesAreStoredIntact()
        {
            m_Storage.Open("game.db");
            m_Storage.ExecuteQuery("create table users (name text)");
            m_Storage.Insert("users", m_Lua.GetTable("quote"));
            m_Storage.Insert("users", m_Lua.GetTable("drop"));
            // The where clause doubles the apostrophe as SQL requires. It matches the quote row,
            // which then takes drop's name, so both rows hold the same text and the users table
            // still exists.
            m_Storage.Update("users", "name = 'it''s'", m_Lua.GetTable("drop"));
            Assert.Equal(new[] { "{{name=\"'); drop table users; --\"},{name=\"'); drop table users; --\"}}" }, m_Storage.Select<string>("select * from users"));

            // Quotes, backslashes and line breaks come back as Lua reads them.
            m_Storage.Insert("users", m_Lua.GetTable("odd"));
            // The returned literal is run as Lua source, so it must parse. rows[3] is the third
            // inserted row, odd.
            m_Lua.DoString("rows = " + m_Storage.Select<string>("select * from users")[0]);
            m_Lua.DoString("same = rows[3].name == odd.name");
            Assert.Equal(true, m_Lua["same"]);
            m_Storage.Close();
        }
    }
}
