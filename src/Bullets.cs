using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ShooterExpansion
{
    /// <summary>
    /// This is a shot of the ship's first weapon (A). It flies right, about a screen a second,
    /// and turns inactive past the viewport's right edge. UpdateCollision tests it in a box 10 px
    /// left of and 22 px below Position, and Draw draws it there.
    /// </summary>
    public class Bullets
    {
        Texture2D texture;
        public Vector2 Position;
        public bool Active;
        public int Damage;
        Viewport viewport;
        float projectileMoveSpeed = 15f;
        /// <summary>
        /// This is where UpdateCollision's box for this weapon starts, from Position.
        /// </summary>
        protected Vector2 boxOffset = new Vector2(-10, 22);

        public int Width
        {
            get { return texture.Width; }
        }
        public int Height
        {
            get { return texture.Height; }
        }

        public void Initialize(Viewport viewport, Texture2D texture, Vector2 position, int damage)
        {
            this.texture = texture;
            Position = position;
            this.viewport = viewport;
            Damage = damage;
            Active = true;
        }

        public void Update()
        {
            Position.X += projectileMoveSpeed;
            if (Position.X + boxOffset.X > viewport.Width)
            {
                Active = false;
            }
        }

        /// <summary>
        /// MainGame passes the ship's width and height; the shot is drawn at its own size.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, int width, int height)
        {
            spriteBatch.Draw(texture, Position + boxOffset, Color.White);
        }
    }
}
