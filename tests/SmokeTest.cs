using System;
using System.Collections.Generic;
using System.IO;
using Trackster;
using Xunit;
public class SmokeTest
{
    [Fact]
    public void Channel_roundtrip()
    {
        Globals.WatchDog.DatabasePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        ChannelManager.InsertorUpdateChannel(new List<ChannelManager.Channel> { new ChannelManager.Channel { Title = "A", URL = "UC1", Views = 5, PublishAt = DateTime.Now } }, false);
        var list = ChannelManager.GetChannels("asc", 1, int.MaxValue);
        Assert.Single(list);
        Assert.Equal(5, list[0].Views);
    }
}
