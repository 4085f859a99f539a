using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace ShooterExpansion.Tests
{
    /// <summary>
    /// This is Game1 driven a frame at a time: each Step is an Update of 1/60 s of game time,
    /// then a Draw, as the game's fixed-step loop runs them. Picture, when set, gets a copy of the
    /// back buffer after the Draw.
    /// </summary>
    public class TestGame : Game1
    {
        public TimeSpan Time;
        public Color[] Picture;

        public void Step()
        {
            Time += TargetElapsedTime;
            GameTime gameTime = new GameTime(Time, TargetElapsedTime);
            Update(gameTime);
            Draw(gameTime);
            if (Picture != null)
            {
                GraphicsDevice.GetBackBufferData(Picture);
            }
        }
    }

    /// <summary>
    /// One game serves the whole run: disposing a Game quits SDL, and that removes the virtual
    /// pad. MonoGame binds the game to the thread that created it, so every call on it runs on
    /// that one thread.
    /// </summary>
    public class GameFixture : IDisposable
    {
        readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        readonly Thread thread;
        public TestGame Game;

        public GameFixture()
        {
            thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.Start();
            Run(() =>
            {
                Game = new TestGame();
                Game.RunOneFrame();
            });
        }

        public void Run(Action action)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        public void Dispose()
        {
            work.CompleteAdding();
            thread.Join();
        }
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }
}
