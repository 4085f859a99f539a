using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ShooterExpansion
{
    /// <summary>
    /// This class plays a horizontal strip of equal frames, drawn centred on Position at the given
    /// scale. A looping animation wraps to its first frame; one that does not loop turns inactive
    /// after its last frame.
    /// </summary>
    public class Animation
    {
        Texture2D spriteStrip;
        float scale;
        int elapsedTime;
        int frameTime;
        int frameCount;
        int currentFrame;
        Color color;
        Rectangle sourceRect = new Rectangle();
        Rectangle destinationRect = new Rectangle();
        int frameWidth;
        int frameHeight;
        bool looping;
        public bool Active;
        public Vector2 Position;

        /// <summary>
        /// These are the size the frame is drawn at.
        /// </summary>
        public int Width
        {
            get { return (int)(frameWidth * scale); }
        }
        public int Height
        {
            get { return (int)(frameHeight * scale); }
        }

        public void Initialize(Texture2D texture, Vector2 position, int frameWidth, int frameHeight, int frameCount, int frameTime, Color color, float scale, bool looping)
        {
            this.color = color;
            this.frameWidth = frameWidth;
            this.frameHeight = frameHeight;
            this.frameCount = frameCount;
            this.frameTime = frameTime;
            this.scale = scale;
            this.looping = looping;
            Position = position;
            spriteStrip = texture;
            elapsedTime = 0;
            currentFrame = 0;
            Active = true;
        }

        public void Update(GameTime gameTime)
        {
            if (Active == false)
            {
                return;
            }
            elapsedTime += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
            if (elapsedTime > frameTime)
            {
                currentFrame++;
                // >= rather than == so that a frameCount of 0 stays on the first frame.
                if (currentFrame >= frameCount)
                {
                    currentFrame = 0;
                    if (looping == false)
                    {
                        Active = false;
                    }
                }
                elapsedTime = 0;
            }
            sourceRect = new Rectangle(currentFrame * frameWidth, 0, frameWidth, frameHeight);
            destinationRect = new Rectangle((int)Position.X - Width / 2, (int)Position.Y - Height / 2, Width, Height);
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (Active)
            {
                spriteBatch.Draw(spriteStrip, destinationRect, sourceRect, color);
            }
        }
    }
}
