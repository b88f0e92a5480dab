/*
 * Config tables are imported the way the game imports them: each table's text asset is handed to
 * CreateDBTableWithTextAsync, and the test polls the static LoadConfigThread flags until the
 * loader thread reports that it is done. Lookups then go through the ConfigInstance getters. The
 * Lua test puts formula.lua in the data path and stores version 25. A local HttpListener answers
 * with the same version, and frames run until CalcSkillPower gives a nonzero value. Language
 * lookups need no import.
 */
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using QuadeNo;
using UnityEngine;
using Xunit;

// Config data through the program's own path: a table's text from Resources/config, imported into SQLite
// on the loader thread, then read back through ConfigInstance; the Lua formulas and the language texts.
// The engine stand-in's statics are shared with the engine tests.
[Collection("Engine")]
public class ConfigTests
{
    // One table, imported as ConfigInstance.StartLoadConfig imports each.
    static void Import(ConfigInstance.ConfigIndex index)
    {
        QuadeNoConfigBase config = ConfigInstance.Instance().GetConfigByType(index);
        TextAsset text = Resources.Load(ConfigInstance.CONFIG_FOLDER + config.ConfigName, typeof(TextAsset)) as TextAsset;
        // The flag is cleared before the import starts; otherwise the wait loop could see true
        // left over from an earlier import and return before this table is in.
        LoadConfigThread.hasLoaded = false;
        Assert.True(config.CreateDBTableWithTextAsync(text.text));
        while (!LoadConfigThread.hasLoaded)
        {
            Thread.Sleep(5);
        }
        // The loader thread sets hasLoadedSuccess, and it is read only after hasLoaded shows that
        // the thread has finished.
        Assert.True(LoadConfigThread.hasLoadedSuccess);
    }

    [Fact]
    public void ConsumptionByIdReturnsTheShippedRow()
    {
        Import(ConfigInstance.ConfigIndex.ConfigIdx_Consumption);

        ConsumptionTemplate cost = ConfigInstance.Instance().GetConsumption(4);

        Assert.Equal(10u, cost.needItems[1101]);
        Assert.Equal(500u, cost.needProps[(data.EConsumptionParams)4]);
    }

    [Fact]
    public void MissingIdGivesNull()
    {
        Import(ConfigInstance.ConfigIndex.ConfigIdx_Consumption);
        Import(ConfigInstance.ConfigIndex.ConfigIdx_Item);

        // Both ids are assumed absent from the shipped tables, so each getter returns null rather
        // than a default row.
        Assert.Null(ConfigInstance.Instance().GetConsumption(999));
        Assert.Null(ConfigInstance.Instance().GetItem(999999));
    }

    [Fact]
    public void SkillPowerIsComputedByTheLuaFormula()
    {
        Import(ConfigInstance.ConfigIndex.ConfigIdx_Item);
        Import(ConfigInstance.ConfigIndex.ConfigIdx_Skill);
        // The script package as unpacked in the data folder, its version stored.
        string scriptDir = Utility.GetDataPath() + UniLua.LuaFile.LUA_ROOT_FOLDER;
        Directory.CreateDirectory(scriptDir);
        // ResourcesFolder returns null when no ancestor holds the folder, and Path.Combine then
        // throws ArgumentNullException.
        File.Copy(Path.Combine(ResourcesFolder(), "lua", "script", "formula.lua"), Path.Combine(scriptDir, "formula.lua"), true);
        // The stored version is the same 25 that the local server's answer carries.
        PlayerPrefs.SetInt("luaScriptZipVersion", 25);

        // The config server's script version answer.
        using (HttpListener server = new HttpListener())
        {
            int port = FreePort();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            // BeginGetContext is called once, so the listener answers only the first request.
            server.BeginGetContext(r =>
            {
                HttpListenerContext ctx = server.EndGetContext(r);
                byte[] body = Encoding.UTF8.GetBytes("{\"ErrCode\":\"0\",\"version\":25,\"url\":\"\"}");
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }, null);
            // Only clientConfigUrl points at the listener; the trailing ? lets the client append
            // its query.
            ServerManager.Instance().LoadServerByConfig("{\"serverList\":[{\"name\":\"s1\",\"clientConfigUrl\":\"http://127.0.0.1:" + port + "/?\","
                + "\"webAuthenUrl\":\"\",\"uploadImageUrl\":\"\",\"createOrderUrl\":\"\",\"payOrderUrl\":\"\",\"feedbackUrl\":\"\",\"assetBundleUrl\":\"\","
                + "\"clientVoiceUrl\":\"\",\"serverType\":0,\"recommended\":0,\"serverIP\":\"127.0.0.1\",\"serverPort\":1,\"serverID\":1}]}",
                ConfigLoadType.Load_Text);

            LuaScriptWrapper.Instance.CheckLuaScriptZip();
            // The loop makes up to 200 tries, each one frame plus 10 ms of sleep, and stops as
            // soon as the formula gives nonzero. The expected value is 100 + 10 × (5 − 1) = 140.
            for (int i = 0; i < 200 && LuaCalcValue.CalcSkillPower(3001, 5) == 0; i++)
            {
                PlayerLoop.RunFrame();
                Thread.Sleep(10);
            }
        }

        // skill 1 (item 3001): base 100, growth 10 a level over level 1
        Assert.Equal(140u, LuaCalcValue.CalcSkillPower(3001, 5));
    }

    [Fact]
    public void TextIsLookedUpById()
    {
        Assert.Equal("段誉", LanguageManager.Instance.GetTextById("item.1001"));
        Assert.Equal("5级", LanguageManager.Instance.GetTextByIdWithArgs("lvAppend", 5));
        // An unknown id yields an empty string, not null and not the id itself.
        Assert.Equal(string.Empty, LanguageManager.Instance.GetTextById("no.such.text"));
    }

    static string ResourcesFolder()
    {
        // The search walks up from the test binary's folder through each parent until a
        // 003_QuadeNo/Resources folder exists.
        for (DirectoryInfo d = new DirectoryInfo(System.AppContext.BaseDirectory); d != null; d = d.Parent)
        {
            string candidate = Path.Combine(d.FullName, "003_QuadeNo", "Resources");
            if (Directory.Exists(candidate))
            {
                return candidate;
            }
        }
        return null;
    }

    static int FreePort()
    {
        // Port 0 lets the OS pick a free loopback port, and Stop releases it so that the
        // HttpListener can bind it.
        System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }
}
