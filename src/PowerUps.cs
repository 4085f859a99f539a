using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ShooterExpansion
{
    /// <summary>
    /// This is a power-up drifting left until a shot takes it or it leaves the screen. MainGame
    /// applies its effect by _powerupType: "Shield", "BulletSpeed", "BulletPower" or "ShipSpeed".
    /// </summary>
    public class PowerUps
    {
        Animation animation;
        public Vector2 Position;
        public bool Active;
        public String _powerupType;
        float moveSpeed = 2f;

        public int Width
        {
            get { return animation.Width; }
        }
        public int Height
        {
            get { return animation.Height; }
        }

        public void Initialize(Animation animation, Vector2 position, String type)
        {
            this.animation = animation;
            Position = position;
            _powerupType = type;
            Active = true;
        }

        public void Update(GameTime gameTime)
        {
            Position.X -= moveSpeed;
            animation.Position = Position;
            animation.Update(gameTime);
            if (Position.X < -Width / 2)
            {
                Active = false;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            animation.Draw(spriteBatch);
        }
    }
}
