/*
 * Each test puts a power-up in front of the ship through MainGame's private AddPowerUp and shoots
 * it. It then checks the 500 points and the effect of each type: shield, faster fire, more shot
 * damage or faster ship. Quiet in the constructor keeps waves and chance power-ups out, so the
 * score and the ship's health change only through what the test does.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace ShooterExpansion.Tests
{
    public class PowerUpTests : GameTest
    {
        public PowerUpTests(GameFixture fixture) : base(fixture)
        {
            Quiet();
        }

        /// <summary>
        /// Adds a power-up through MainGame's AddPowerUp in the path of the ship's next shot, then
        /// shoots it.
        /// </summary>
        void ShootPowerUp(string type)
        {
            Call("AddPowerUp", 213, 213, .25f, 5, 0, 0, 0, Get<Texture2D[]>("powerUpTextures")[0], type);
            PowerUps powerUp = Get<List<PowerUps>>("PowerUps")[0];
            // The shot travels along the ship's Y plus 22, the same offset WaveTests uses, and X
            // 400 sets the power-up ahead of the ship.
            powerUp.Position = new Vector2(400, Ship.Position.Y + 22);
            Frames(14);
            Hold(1, KeyA);
            // A hit removes the power-up from the list, and the shot gets up to 30 frames to reach
            // it.
            Assert.True(FramesUntil(() => !Get<List<PowerUps>>("PowerUps").Contains(powerUp), 30));
        }

        [Theory]
        [InlineData("Shield")]
        [InlineData("BulletSpeed")]
        [InlineData("BulletPower")]
        [InlineData("ShipSpeed")]
        public void AShotOnAPowerUpAppliesItAndScores500(string type)
        {
            ShootPowerUp(type);

            Assert.Equal(500, Get<int>("score"));
            if (type == "Shield")
            {
                // The monster sits 40 px right of the ship, which is close enough to touch; with
                // the shield up the ship's health stays at 100.
                Monster(Ship.Position + new Vector2(40, 0));
                Frames(1);
                Assert.Equal(100, Ship.Health);
            }
            if (type == "BulletSpeed")
            {
                Assert.True(Get<TimeSpan>("fireTime") < TimeSpan.FromSeconds(.25));
            }
            if (type == "BulletPower")
            {
                Assert.Equal(11, Ship.PlayerDamage);
            }
            if (type == "ShipSpeed")
            {
                // The last argument compares the speed to three decimal places.
                Assert.Equal(3.1f, Get<float>("speed"), 3);
            }
        }

        [Fact]
        public void TheShieldRunsOutAfter200Updates()
        {
            ShootPowerUp("Shield");
            // The count starts when the power-up is hit: 190 updates later the shield is still up,
            // and at 200 it is gone.
            Frames(190);
            Assert.True(Get<bool>("isShield"));
            Frames(10);
            Assert.False(Get<bool>("isShield"));
            NPC monster = Monster(Ship.Position + new Vector2(40, 0));
            Frames(1);
            Assert.Equal(100 - monster.Damage, Ship.Health);
        }
    }
}
