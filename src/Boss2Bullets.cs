using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ShooterExpansion
{
    /// <summary>
    /// This is a bullet of the bosses of Levels Two, Three and Five. It flies left towards the
    /// ship, slowly enough to dodge, and turns inactive past the left edge. Its box starts at
    /// Position.
    /// </summary>
    public class Boss2Bullets
    {
        Texture2D texture;
        public Vector2 Position;
        public bool Active;
        public int Damage;
        float projectileMoveSpeed = 5f;

        public int Width
        {
            get { return texture.Width; }
        }
        public int Height
        {
            get { return texture.Height; }
        }

        public void Initialize(Viewport viewport, Texture2D texture, Vector2 position)
        {
            this.texture = texture;
            Position = position;
            Damage = 10;
            Active = true;
        }

        public void Update()
        {
            Position.X -= projectileMoveSpeed;
            if (Position.X < -Width)
            {
                Active = false;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, Position, Color.White);
        }
    }
}
