using System;
using System.Collections.Generic;
using System.Threading;
using Microsoft.Xna.Framework;
using Xunit;

namespace ShooterExpansion.Tests
{
    public class BossTests : GameTest
    {
        public BossTests(GameFixture fixture) : base(fixture)
        {
            Set("random", new TopRandom());
        }

        /// <summary>
        /// Waits for the boss's attack to reach the ship. Level One's minions fly along y 175 to
        /// 190, through the ship at y 210; the bullets of Levels Two, Three and Five are met by
        /// moving the ship into their path; Level Four's beam, which starts 3.3 s into the fight
        /// by the wall clock, crosses the ship where it is.
        /// </summary>
        bool AttackHurts(string level)
        {
            List<Boss2Bullets> bullets = Get<List<Boss2Bullets>>("boss2Bullets");
            if (level == "Level Two" || level == "Level Three" || level == "Level Five")
            {
                Assert.True(FramesUntil(() => bullets.Count > 0, 80));
                Ship.Position = bullets[0].Position + new Vector2(-100, 10);
            }
            for (int i = 0; i < 400 && Ship.Health == 100; i++)
            {
                Frames(1);
                if (level == "Level Four")
                {
                    Thread.Sleep(15);
                }
            }
            return Ship.Health < 100;
        }

        [Theory]
        [InlineData("Level One", "LevelOneCount", 10000, "Level Z", "Level Two")]
        [InlineData("Level Two", "LevelTwoCount", 45000, "Level Z2", "Level Three")]
        [InlineData("Level Three", "LevelThreeCount", 70000, "Level Z3", "Level Four")]
        [InlineData("Level Four", "LevelFourCount", 90000, "Level Z4", "Level Five")]
        [InlineData("Level Five", "LevelFiveCount", 110000, "Finished", null)]
        public void EachBossFightsFallsToItsWeakSpotAndHandsOn(string level, string count, int target, string after, string next)
        {
            List<Boss> bosses = Get<List<Boss>>("bosses");
            // A shot from y 210 flies through the 25 px gap in the walls of the bosses of Levels
            // Two, Three and Five, and meets every boss's weak spot.
            Ship.Position = new Vector2(100, 210);
            Set("levelMessage", level);
            Set("score", target);
            Rectangle healthBar = new Rectangle(260, 435, 10, 10);
            Func<Color, bool> red = c => c.R > 100 && c.R > c.B + 50;
            Assert.False(Drawn(healthBar, red));

            Set(count, 0);
            Assert.True(Drawn(healthBar, red));
            Boss boss = Assert.Single(bosses);
            Hold(31, KeyA);
            Assert.True(FramesUntil(() => boss.Health < 1000, 60));
            Assert.True(AttackHurts(level));

            boss.Health = 0;
            Frames(1);
            Assert.Equal(after, Get<string>("levelMessage"));
            Assert.Empty(bosses);
            if (next != null)
            {
                Set("rockTimeCount", 0);
                Frames(1);
                Assert.Equal(next, Get<string>("levelMessage"));
            }
            else
            {
                Assert.True(FramesUntil(() => Get<List<NPC>>("enemies").Count > 1, 150));
            }
        }
    }
}
