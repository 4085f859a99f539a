/*
 * Checks the Level One waves and what happens to their monsters. One monster comes every 72
 * updates. A shot costs it the ship's PlayerDamage, and a second shot kills it for 100 points,
 * scored once. Touching the ship costs the monster's Damage, and a monster that drifts off the
 * left edge is removed for nothing. TopRandom keeps chance power-ups out and fixes where monsters
 * spawn.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Xunit;

namespace ShooterExpansion.Tests
{
    public class WaveTests : GameTest
    {
        public WaveTests(GameFixture fixture) : base(fixture)
        {
            Set("random", new TopRandom());
        }

        [Fact]
        public void LevelOneSendsAMonsterEvery1point2SecondsThatShotsKillAndScoreOnce()
        {
            List<NPC> enemies = Get<List<NPC>>("enemies");
            // The first monster comes on the first update more than 1.2 s into the session: the
            // 72nd of 1/60 s.
            Frames(71);
            Assert.Empty(enemies);
            Frames(1);
            Assert.Single(enemies);
            NPC first = enemies[0];
            // It spawns half its 1400 px strip past the right edge and moves 4 px an update.
            Assert.Equal(800 + 700 - 4, first.Position.X);
            Frames(71);
            // 71 more frames still hold only one monster, and the 72nd brings the second, so the
            // gap matches the first wait.
            Assert.Single(enemies);
            Frames(1);
            Assert.Equal(2, enemies.Count);

            Ship.Position = new Vector2(100, 240);
            // A Y of 262 is the ship's 240 plus the 22 px offset of its shots, so the next shot
            // meets the monster.
            first.Position = new Vector2(400, 262);
            Hold(1, KeyA);
            Assert.True(FramesUntil(() => first.Health < 15, 30));
            Assert.Equal(15 - Ship.PlayerDamage, first.Health);
            Frames(15);
            Hold(1, KeyA);
            Assert.True(FramesUntil(() => !enemies.Contains(first), 30));
            Frames(10);
            // Ten extra frames after the kill, so a second award would push the score past 100.
            Assert.Equal(100, Get<int>("score"));
        }

        [Fact]
        public void TouchingAMonsterCostsItsDamage()
        {
            List<NPC> enemies = Get<List<NPC>>("enemies");
            Frames(72);
            Ship.Position = new Vector2(100, 240);
            // 40 px to the right is close enough to touch; one frame of contact should cost
            // exactly one Damage.
            enemies[0].Position = new Vector2(140, 240);
            Frames(1);
            Assert.Equal(100 - enemies[0].Damage, Ship.Health);
        }

        [Fact]
        public void AMonsterPastTheLeftEdgeIsRemovedWithoutScore()
        {
            List<NPC> enemies = Get<List<NPC>>("enemies");
            Frames(72);
            NPC monster = enemies[0];
            // One 4 px move takes the X to -Width/2 - 2, so the monster's whole width is past the
            // left edge.
            monster.Position = new Vector2(-monster.Width / 2 + 2, 200);
            Frames(1);
            Assert.DoesNotContain(monster, enemies);
            Assert.Equal(0, Get<int>("score"));
        }
    }
}
