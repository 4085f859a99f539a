/*
 * Moves the ship by holding keys on the virtual pad, then checks the direction and distance of
 * each move and the edges where MainGame stops the ship.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace ShooterExpansion.Tests
{
    public class FlyingTests : GameTest
    {
        public FlyingTests(GameFixture fixture) : base(fixture)
        {
            Quiet();
        }

        [Fact]
        public void TheDPadAndTheLeftStickMoveTheShip()
        {
            Ship.Position = new Vector2(300, 240);
            Frames(1);
            int[] keys = { KeyRight, KeyLeft, KeyUp, KeyDown, KeyL, KeyJ, KeyI, KeyK };
            Vector2[] directions = { Vector2.UnitX, -Vector2.UnitX, -Vector2.UnitY, Vector2.UnitY, Vector2.UnitX, -Vector2.UnitX, -Vector2.UnitY, Vector2.UnitY };
            for (int i = 0; i < keys.Length; i++)
            {
                Vector2 before = Ship.Position;
                Hold(5, keys[i]);
                Assert.True(Vector2.Dot(Ship.Position - before, directions[i]) >= 15, "key " + keys[i]);
                // Swapping the direction's components gives the other axis, so this checks that
                // the ship did not drift sideways; for Vector2.UnitX the dot is taken with (0, 1).
                Assert.Equal(0f, Vector2.Dot(Ship.Position - before, new Vector2(directions[i].Y, directions[i].X)));
            }
        }

        [Fact]
        public void TheShipIsKeptInsideTheScreen()
        {
            int[] keys = { KeyLeft, KeyRight, KeyUp, KeyDown };
            Vector2[] starts = { new Vector2(5, 240), new Vector2(650, 240), new Vector2(300, 105), new Vector2(300, 375) };
            // Each start is close enough to its limit that ten updates of holding the key reach
            // it, so the ship must end exactly there, for example at x 0 on the left or y 100 at
            // the top.
            Vector2[] ends = { new Vector2(0, 240), new Vector2(800 - 141, 240), new Vector2(300, 100), new Vector2(300, 380) };
            for (int i = 0; i < keys.Length; i++)
            {
                Ship.Position = starts[i];
                Hold(10, keys[i]);
                Assert.Equal(ends[i], Ship.Position);
            }
        }
    }
}
