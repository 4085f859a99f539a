using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ShooterExpansion
{
    /// <summary>
    /// This is the ship. MainGame moves Position and swaps the art of the animation it is given; Update
    /// keeps the animation on the ship.
    /// </summary>
    public class Player
    {
        Animation animation;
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
            get { return animation.Width; }
        }
        public int Height
        {
            get { return animation.Height; }
        }

        public void Initialize(Animation animation, Vector2 position)
        {
            this.animation = animation;
            Position = position;
            Active = true;
            Health = 100;
            PlayerDamage = 10;
        }

        public void Update(GameTime gameTime)
        {
            animation.Position = Position;
            animation.Update(gameTime);
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            animation.Draw(spriteBatch);
        }
    }
}
