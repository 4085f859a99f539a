/*
 * Each test clears LevelOneCount and runs frames to see what the session does when the level time
 * runs out. Below a score of 10000 the session is replaced, and at 10000 the boss comes and
 * levelClock stops. The last test sets up the state a boss kill leaves, then checks that the level
 * card is drawn, is gone after five seconds, and that the next level's clock starts again.
 */
using System.Collections.Generic;
using System.Threading;
using Microsoft.Xna.Framework;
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
            // The old session is kept so NotSame can show that the frame built a new MainGame
            // rather than clearing the old one's fields.
            MainGame ended = Session;
            // 9999 sits one point under the 10000 that the next test uses to bring the boss.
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
            Assert.False(Get<System.Diagnostics.Stopwatch>("levelClock").IsRunning);
        }

        [Fact]
        public void ANewLevelShowsItsCardFor5SecondsThenRestartsItsClock()
        {
            // The state a boss kill leaves, with the interlude run out.
            Quiet();
            Set("levelMessage", "Level Z");
            Set("newLevel", true);
            Set("isInLevel", false);
            Set("alreadyBossed", true);
            Set("rockTimeCount", 0);
            // A 4x4 spot near the bottom centre of the play field where, with Quiet, nothing but
            // the card should be drawn; the card is told by green well above red.
            Rectangle emptyPlace = new Rectangle(400, 440, 4, 4);
            System.Func<Color, bool> cyan = c => c.G > c.R + 40;
            Assert.True(Drawn(emptyPlace, cyan));
            Assert.Equal("Level Two", Get<string>("levelMessage"));

            // No frames run during the sleep, so the card must end on wall-clock time and not on a
            // count of updates.
            Thread.Sleep(5000);
            Assert.False(Drawn(emptyPlace, cyan));
            Assert.True(Get<bool>("isInLevel"));
            Assert.False(Get<bool>("alreadyBossed"));
            Assert.Equal(160, Get<int>("timeCount"));
        }
    }
}
