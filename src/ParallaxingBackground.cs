using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace ShooterExpansion
{
    /// <summary>
    /// This is one scrolling layer, tiled across the screen. A negative speed scrolls it left.
    /// </summary>
    public class ParallaxingBackground
    {
        Texture2D texture;
        Vector2[] positions;
        int speed;

        public void Initialize(ContentManager content, String texturePath, int screenWidth, int speed)
        {
            texture = content.Load<Texture2D>(texturePath);
            this.speed = speed;
            // One tile more than the screen needs, so that the screen stays covered while the
            // tiles move.
            positions = new Vector2[screenWidth / texture.Width + 2];
            for (int i = 0; i < positions.Length; i++)
            {
                positions[i] = new Vector2(i * texture.Width, 0);
            }
        }

        public void Update()
        {
            // MainGame scrolls every layer left: a tile that leaves the left edge moves behind the
            // last one, one whole row of tiles along.
            for (int i = 0; i < positions.Length; i++)
            {
                positions[i].X += speed;
                if (positions[i].X <= -texture.Width)
                {
                    positions[i].X += texture.Width * positions.Length;
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < positions.Length; i++)
            {
                spriteBatch.Draw(texture, positions[i], Color.White);
            }
        }
    }
}
