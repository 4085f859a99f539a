/*
 * Checks a fresh session after three frames. It must be at Level One, with 100 health and no
 * score, and the ship must start on the left edge of the title-safe area. The HUD text must also
 * be drawn.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace ShooterExpansion.Tests
{
    public class StartTests : GameTest
    {
        public StartTests(GameFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public void TheSessionStartsAtLevelOneWithTheShipAtTheTitleSafeEdge()
        {
            Frames(3);

            Rectangle safe = new Rectangle();
            fixture.Run(() => safe = fixture.Game.GraphicsDevice.Viewport.TitleSafeArea);
            // The 800x480 play field sits at (80, 48) in the back buffer, which is the offset that
            // Drawn adds, so the ship's X of 80 is the safe area's left edge.
            Assert.Equal(new Rectangle(80, 48, 800, 480), safe);
            Assert.Equal("Level One", Get<string>("levelMessage"));
            Assert.Equal(80f, Ship.Position.X);
            Assert.Equal(100, Ship.Health);
            Assert.Equal(0, Get<int>("score"));
            // The HUD's white text stands inside the play field: Level Time at (80, 13).
            Assert.True(Drawn(new Rectangle(80, 13, 100, 20), c => c.R > 200 && c.G > 200 && c.B > 200));
        }
    }
}
