using UnityEngine;
using Xunit;
using Zero.ZeroEngine.Game;

namespace Tests
{
    public class TimeTests : SceneTest
    {
        [Fact]
        public void ServerTimeRunsOnFromTheLastValueWithTheClientClock()
        {
            ServerTime st = new ServerTime();
            st.curServerTime = 1000;
            st.curServerRunTime = 500;
            PlayerLoop.RunUntil(() => Time.unscaledTime >= 2.5f, 10f);
            Assert.Equal(1000u + 3u, st.curServerTime);
            Assert.InRange(st.curServerRunTime, 500u + 2500u, 500u + 2540u);
        }

        [Fact]
        public void TimeUtilsFormatsStampsInTheGameZone()
        {
            // 2020-01-01 00:00:00 UTC is 08:00 in the game's fixed UTC+8 zone.
            uint stamp = 1577836800;
            Assert.Equal("2020/01/01 08:00:00", TimeUtils.GetTimeYyyymmddHhmmss(stamp));
            Assert.Equal(800, TimeUtils.GetTimeHHmmInt(stamp));
            Assert.Equal(3, TimeUtils.GetDayOfWeek(stamp));
            Assert.Equal("02:05", TimeUtils.GetTimeMS(3725));
            Assert.Equal("1小时02分钟05秒", TimeUtils.GetTimeHMS(3725));
        }

        [Fact]
        public void LeaveTimeCountsFromTheServerClock()
        {
            TimeUtils.serverTime.curServerTime = 10000;
            Assert.Equal(150u, TimeUtils.getLeaveTime(9850));
            Assert.Equal("2分钟前", TimeUtils.getLeaveTimeMsg(9850));
            Assert.Equal("刚刚", TimeUtils.getLeaveTimeMsg(9990));
            Assert.Equal(0u, TimeUtils.getLeaveTime(20000));
        }
    }
}
