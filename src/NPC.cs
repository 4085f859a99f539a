using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ShooterExpansion
{
    /// <summary>
    /// This is an enemy, a rock or a boss minion. It flies left by enemyMoveSpeed each Update and
    /// turns inactive once it is past the left edge or its Health is gone.
    /// </summary>
    public class NPC
    {
        Animation animation;
        public Vector2 Position;
        public bool Active;
        public int Health;
        public int Damage;
        public int Score;
        /// <summary>
        /// MainGame sets this before Initialize, which keeps it.
        /// </summary>
        public float enemyMoveSpeed;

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
        }

        public void Update(GameTime gameTime)
        {
            Position.X -= enemyMoveSpeed;
            animation.Position = Position;
            animation.Update(gameTime);
            // Position is the centre, so the enemy has left the screen once it is half its width
            // past the left edge.
            if (Position.X < -Width / 2 || Health <= 0)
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
