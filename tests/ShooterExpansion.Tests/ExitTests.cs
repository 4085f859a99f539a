using System.Reflection;
using Microsoft.Xna.Framework;
using Xunit;

namespace ShooterExpansion.Tests
{
    public class ExitTests : GameTest
    {
        public ExitTests(GameFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public void BackExitsTheGame()
        {
            // Game.Exit only marks the game to stop at the end of the run loop's tick, which the
            // test's frames do not run: the mark is read, then cleared for the other tests.
            FieldInfo shouldExit = typeof(Game).GetField("_shouldExit", BindingFlags.NonPublic | BindingFlags.Instance);
            Frames(1);
            Assert.False((bool)shouldExit.GetValue(fixture.Game));
            Hold(1, KeyEscape);
            Assert.True((bool)shouldExit.GetValue(fixture.Game));
            shouldExit.SetValue(fixture.Game, false);
            typeof(Game).GetField("_suppressDraw", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(fixture.Game, false);
        }
    }
}
