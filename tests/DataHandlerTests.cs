/*
 * Round-trips the saved user table through DataHandler and checks that a binary file holding other
 * types is refused. xUnit builds a new instance for each test, so each test gets a fresh temporary
 * folder as its persistent data path. Parallel runs are turned off for the whole assembly because
 * tests change process-wide environment variables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DataHandlerTests
{
    public DataHandlerTests()
    {
        string folder = Path.Combine(Path.GetTempPath(), "iptv-tests-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", folder);
        Directory.CreateDirectory(folder);
    }

    [Fact]
    public void SavedUsersComeBackThroughTheBinder()
    {
        var user = new USERDATA { user_info = new UserInfo { username = "demo", nickName = "Home" }, server_info = new ServerInfo { url = "127.0.0.1" }, SortData = new SortData { SortMovies = "Ascending" } };
        DataHandler.SaveUsersdata(new Dictionary<string, USERDATA> { { "demo127.0.0.1", user } });

        USERDATA back = DataHandler.GetUsersdata()["demo127.0.0.1"];

        Assert.Equal("Home", back.user_info.nickName);
        Assert.Equal("Ascending", back.SortData.SortMovies);
    }

    [Fact]
    public void SavedFileWithAForeignTypeIsRefused()
    {
        // The file is written where GetUsersdata reads, holding a list with a Uri that must not be
        // accepted.
        using (Stream stream = File.Open(Path.Combine(Application.persistentDataPath, "USERDATA.bin"), FileMode.Create))
            new BinaryFormatter().Serialize(stream, new ArrayList { new Uri("http://127.0.0.1/") });

        Assert.Throws<SerializationException>(() => DataHandler.GetUsersdata());
    }
}
