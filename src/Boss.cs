using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ShooterExpansion
{
    /// <summary>
    /// This is a level's boss. It stays where AddBoss put it; MainGame's hit boxes for it are
    /// fixed on screen. startHealth is the full length of its health bar. MainGame gives no points
    /// for a boss kill, so the score it passes is not kept.
    /// </summary>
    public class Boss
    {
        Animation animation;
        public Vector2 Position;
        public bool Active;
        public int Health;
        public int startHealth;
        public int Damage;

        public int Width
        {
            get { return animation.Width; }
        }
        public int Height
        {
            get { return animation.Height; }
        }

        public void Initialize(Animation animation, Vector2 position, int hp, int score)
        {
            this.animation = animation;
            Position = position;
            Health = hp;
            startHealth = hp;
            Active = true;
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
