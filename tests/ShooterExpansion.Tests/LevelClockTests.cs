using System.Collections.Generic;
using Xunit;

namespace ShooterExpansion.Tests
{
    public class LevelClockTests : GameTest
    {
        public LevelClockTests(GameFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public void ATimeOutBelowTheTargetStartsANewSession()
        {
            MainGame ended = Session;
            Set("score", 9999);
            Set("LevelOneCount", 0);
            Frames(1);
            Assert.NotSame(ended, Session);
            Assert.Equal("Level One", Get<string>("levelMessage"));
            Assert.Equal(0, Get<int>("score"));
            Assert.Equal(100, Ship.Health);
        }

        [Fact]
        public void ATimeOutAtTheTargetBringsTheBossAndHoldsTheClock()
        {
            Set("score", 10000);
            Set("LevelOneCount", 0);
            Frames(1);
            Assert.True(Get<bool>("isBoss"));
            Assert.Single(Get<List<Boss>>("bosses"));
            Assert.False(Get<System.Diagnostics.Stopwatch>("s").IsRunning);
        }
    }
}
