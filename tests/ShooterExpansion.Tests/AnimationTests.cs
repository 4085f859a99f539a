/*
 * Checks when Animation turns inactive by calling Update with fixed 1/60 s steps; with no texture,
 * no Draw is needed, and Active is read after each run.
 */
using System;
using Microsoft.Xna.Framework;
using Xunit;

namespace ShooterExpansion.Tests
{
    public class AnimationTests
    {
        static bool ActiveAfter(Animation animation, int updates)
        {
            // Updates of 1/60 s: each adds 16 ms, so a 20 ms frame lasts two updates.
            GameTime gameTime = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(1 / 60.0));
            for (int i = 0; i < updates; i++)
            {
                animation.Update(gameTime);
            }
            return animation.Active;
        }

        [Fact]
        public void AnAnimationThatDoesNotLoopEndsAfterItsLastFrameAndALoopingOneGoesOn()
        {
            Animation explosion = new Animation();
            explosion.Initialize(null, Vector2.Zero, 134, 134, 12, 20, Color.White, 1f, false);
            // Each update adds 16 ms and a 20 ms frame advances only once more than 20 ms have
            // built up, so twelve frames end on update 24: still active after 23, inactive one
            // update later.
            Assert.True(ActiveAfter(explosion, 23));
            Assert.False(ActiveAfter(explosion, 1));

            Animation looping = new Animation();
            looping.Initialize(null, Vector2.Zero, 134, 134, 12, 20, Color.White, 1f, true);
            Assert.True(ActiveAfter(looping, 100));

            Animation noFrames = new Animation();
            // With zero frames, every advance wraps straight back to frame 0.
            noFrames.Initialize(null, Vector2.Zero, 143, 85, 0, 30, Color.White, 1f, true);
            Assert.True(ActiveAfter(noFrames, 10));
        }
    }
}
