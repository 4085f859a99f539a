/*
 * Checks that a pause freezes the ship, the monsters, new shots and levelClock, and that B lifts
 * it. There are two ways in: Start (Enter) and pointing the session at PlayerIndex.Two while keys
 * drive pad One. TopRandom in the constructor keeps random power-ups out, so the only moving thing
 * is the first monster, which is in place after 72 frames.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Microsoft.Xna.Framework;
using Xunit;

namespace ShooterExpansion.Tests
{
    public class PauseTests : GameTest
    {
        public PauseTests(GameFixture fixture) : base(fixture)
        {
            Set("random", new TopRandom());
        }

        [Fact]
        public void StartPausesEverythingAndBResumes()
        {
            List<NPC> enemies = Get<List<NPC>>("enemies");
            Frames(72);
            Hold(1, KeyEnter);
            Stopwatch clock = Get<Stopwatch>("levelClock");
            Vector2 ship = Ship.Position;
            float monster = enemies[0].Position.X;
            long time = clock.ElapsedMilliseconds;

            // Right and A are held while paused, so any move or shot would show in the asserts
            // below.
            Hold(10, KeyRight, KeyA);
            Frames(10);
            Assert.Equal(ship, Ship.Position);
            Assert.Equal(monster, enemies[0].Position.X);
            Assert.Empty(Get<List<Bullets>>("projectiles"));
            Assert.Equal(time, clock.ElapsedMilliseconds);

            Hold(1, KeyB);
            Frames(5);
            Assert.True(clock.IsRunning);
            // After B the monster moves again, so its X drops below the paused value.
            Assert.True(enemies[0].Position.X < monster);
        }

        [Fact]
        public void ADisconnectedPadPausesTheLevelClockAndBResumesIt()
        {
            Frames(5);
            // The keys drive pad One, so reading pad Two looks like a lost pad.
            Set("index", PlayerIndex.Two);
            Frames(1);
            Stopwatch clock = Get<Stopwatch>("levelClock");
            long time = clock.ElapsedMilliseconds;
            // The sleep is over a second, so a clock still running would show a clear gap in
            // milliseconds.
            Thread.Sleep(1100);
            Frames(1);
            Assert.Equal(time, clock.ElapsedMilliseconds);

            Set("index", PlayerIndex.One);
            Hold(1, KeyB);
            Assert.True(clock.IsRunning);
        }
    }
}
