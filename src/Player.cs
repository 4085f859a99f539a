using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ShooterExpansion
{
    /// <summary>
    /// This is the ship. MainGame moves Position and swaps the art of PlayerAnimation; Update
    /// keeps the animation on the ship.
    /// </summary>
    public class Player
    {
        public Animation PlayerAnimation;
        public Vector2 Position;
        public bool Active;
        /// <summary>
        /// Health runs on the HUD's scale of 100; below 50 MainGame shows the red glow.
        /// </summary>
        public int Health;
        /// <summary>
        /// PlayerDamage is what each new shot takes off; BulletPower adds one.
        /// </summary>
        public int PlayerDamage;

        public int Width
        {
            get { return PlayerAnimation.Width; }
        }
        public int Height
        {
            get { return PlayerAnimation.Height; }
        }

        public void Initialize(Animation animation, Vector2 position)
        {
            PlayerAnimation = animation;
            Position = position;
            Active = true;
            Health = 100;
            PlayerDamage = 10;
        }

        public void Update(GameTime gameTime)
        {
            PlayerAnimation.Position = Position;
            PlayerAnimation.Update(gameTime);
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            PlayerAnimation.Draw(spriteBatch);
        }
    }
}
