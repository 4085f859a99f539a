using System.Collections.Generic;
using Xunit;

namespace ShooterExpansion.Tests
{
    public class FiringTests : GameTest
    {
        public FiringTests(GameFixture fixture) : base(fixture)
        {
            Quiet();
        }

        [Fact]
        public void AAndXFireTheirWeaponsOncePerInterval()
        {
            List<Bullets> shots = Get<List<Bullets>>("projectiles");
            List<Bullets2> shots2 = Get<List<Bullets2>>("projectiles2");

            // The first shot can come on the first update more than 0.25 s into the session, the
            // 15th; within 0.25 s of a shot, holding A fires no other.
            Frames(14);
            Hold(15, KeyA);
            Assert.Single(shots);
            Assert.Empty(shots2);
            Frames(10);
            Hold(1, KeyX);
            Assert.Single(shots);
            Assert.Single(shots2);
            Frames(16);
            Hold(1, KeyA, KeyX);
            Assert.Equal(2, shots.Count);
            Assert.Equal(2, shots2.Count);

            // A shot crosses the 800 px screen in about a second and is gone past its right edge.
            Frames(45);
            Assert.Empty(shots);
            Assert.Empty(shots2);
        }
    }
}
