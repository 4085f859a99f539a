using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ShooterExpansion
{
    /// <summary>
    /// This is the main type for the game. It runs one MainGame session for PlayerIndex.One and
    /// starts a new one whenever a session ends.
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        MainGame mainGame;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            // MainGame's numbers assume XNA's 800x480 screen with the Xbox 360's title-safe area,
            // the inner 80% (X = 80, Y = 48). MonoGame's desktop gives the whole viewport as the
            // title-safe area, so the back buffer is 960x576 and LoadContent sets an 800x480
            // viewport at (80, 48): TitleSafeArea then reads X = 80, Y = 48.
            graphics.PreferredBackBufferWidth = 960;
            graphics.PreferredBackBufferHeight = 576;
            Content.RootDirectory = "Content";
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            GraphicsDevice.Viewport = new Viewport(80, 48, 800, 480);
            mainGame = new MainGame(this, PlayerIndex.One);
        }

        protected override void Update(GameTime gameTime)
        {
            mainGame.Update(gameTime);
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            spriteBatch.Begin();
            mainGame.Draw(spriteBatch);
            spriteBatch.End();
            base.Draw(gameTime);
        }

        /// <summary>
        /// MainGame calls this when its session is over: play goes on with a new session for the
        /// same pad, at Level One with score 0.
        /// </summary>
        public void EndGame(PlayerIndex index)
        {
            mainGame = new MainGame(this, index);
        }
    }
}
