using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ShooterExpansion
{
    /// <summary>
    /// This is a level's boss. It stays where AddBoss put it; MainGame's hit boxes for it are
    /// fixed on screen. startHealth is the full length of its health bar.
    /// </summary>
    public class Boss
    {
        public Animation BossAnimation;
        public Vector2 Position;
        public bool Active;
        public int Health;
        public int startHealth;
        public int Damage;
        public int Score;

        public int Width
        {
            get { return BossAnimation.Width; }
        }
        public int Height
        {
            get { return BossAnimation.Height; }
        }

        public void Initialize(Animation animation, Vector2 position, int hp, int score)
        {
            BossAnimation = animation;
            Position = position;
            Health = hp;
            startHealth = hp;
            Score = score;
            Active = true;
        }

        public void Update(GameTime gameTime)
        {
            BossAnimation.Position = Position;
            BossAnimation.Update(gameTime);
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            BossAnimation.Draw(spriteBatch);
        }
    }
}
