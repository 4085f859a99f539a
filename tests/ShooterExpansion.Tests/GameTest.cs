using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace ShooterExpansion.Tests
{
    /// <summary>
    /// Random that always draws the top of the range: no power-up appears by chance (MainGame
    /// draws 28999), monsters spawn at Y = Height - 101 and boss bullets take the third pattern.
    /// </summary>
    public class TopRandom : Random
    {
        public override int Next(int minValue, int maxValue)
        {
            return maxValue - 1;
        }
    }

    /// <summary>
    /// Each test starts a new session through Game1.EndGame, with no key held, and drives the pad
    /// through the pad stand-in: SDL key events that its event watch turns into button presses.
    /// </summary>
    [Collection("Game")]
    public abstract class GameTest
    {
        protected const int KeyA = 4, KeyB = 5, KeyX = 27, KeyEnter = 40, KeyEscape = 41;
        protected const int KeyRight = 79, KeyLeft = 80, KeyDown = 81, KeyUp = 82;
        protected const int KeyI = 12, KeyJ = 13, KeyK = 14, KeyL = 15;
        static readonly int[] AllKeys = { KeyA, KeyB, KeyX, KeyEnter, KeyEscape, KeyRight, KeyLeft, KeyDown, KeyUp, KeyI, KeyJ, KeyK, KeyL };

        [DllImport("libSDL2-2.0.so.0")]
        static extern int SDL_PushEvent(byte[] sdlEvent);
        [DllImport("libSDL2-2.0.so.0")]
        static extern void SDL_JoystickUpdate();

        protected readonly GameFixture fixture;

        protected GameTest(GameFixture fixture)
        {
            this.fixture = fixture;
            foreach (int key in AllKeys)
            {
                Key(key, false);
            }
            fixture.Run(() => fixture.Game.EndGame(PlayerIndex.One));
            fixture.Game.Time = TimeSpan.Zero;
        }

        protected MainGame Session
        {
            get { return (MainGame)typeof(Game1).GetField("mainGame", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fixture.Game); }
        }

        protected Player Ship
        {
            get { return Get<Player>("player"); }
        }

        protected T Get<T>(string field)
        {
            return (T)typeof(MainGame).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Session);
        }

        protected void Set(string field, object value)
        {
            typeof(MainGame).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Session, value);
        }

        /// <summary>
        /// Calls one of MainGame's private methods on the game's thread.
        /// </summary>
        protected void Call(string method, params object[] arguments)
        {
            fixture.Run(() => typeof(MainGame).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Session, arguments));
        }

        /// <summary>
        /// No power-up by chance and no enemy waves, so that nothing but the test's own acts.
        /// </summary>
        protected void Quiet()
        {
            Set("random", new TopRandom());
            Set("enemySpawnTime", TimeSpan.MaxValue);
        }

        /// <summary>
        /// Adds a Level One monster (15 health, 10 damage, 100 points) through MainGame's AddEnemy
        /// and puts it at the given point.
        /// </summary>
        protected NPC Monster(Vector2 position)
        {
            Call("AddEnemy", 200, 200, .5f, 7, 10, 15, 100, Get<Texture2D[]>("enemyTexture")[0], false, 60);
            List<NPC> enemies = Get<List<NPC>>("enemies");
            enemies[enemies.Count - 1].Position = position;
            return enemies[enemies.Count - 1];
        }

        protected void Key(int scancode, bool down)
        {
            byte[] sdlEvent = new byte[56];
            BitConverter.GetBytes(down ? 0x300 : 0x301).CopyTo(sdlEvent, 0);
            BitConverter.GetBytes(scancode).CopyTo(sdlEvent, 16);
            fixture.Run(() =>
            {
                SDL_PushEvent(sdlEvent);
                SDL_JoystickUpdate();
            });
        }

        protected void Frames(int count)
        {
            fixture.Run(() =>
            {
                for (int i = 0; i < count; i++)
                {
                    fixture.Game.Step();
                }
            });
        }

        /// <summary>
        /// Holds the keys for the given number of frames, then lets them go.
        /// </summary>
        protected void Hold(int frames, params int[] keys)
        {
            foreach (int key in keys)
            {
                Key(key, true);
            }
            Frames(frames);
            foreach (int key in keys)
            {
                Key(key, false);
            }
        }

        /// <summary>
        /// Runs frames until the condition holds, at most the given number.
        /// </summary>
        protected bool FramesUntil(Func<bool> condition, int most)
        {
            for (int i = 0; i < most && !condition(); i++)
            {
                Frames(1);
            }
            return condition();
        }

        /// <summary>
        /// Draws one frame and tells whether any point of the area of the 800x480 play field
        /// passes the test.
        /// </summary>
        protected bool Drawn(Rectangle area, Func<Color, bool> test)
        {
            Color[] picture = new Color[960 * 576];
            fixture.Game.Picture = picture;
            Frames(1);
            fixture.Game.Picture = null;
            for (int y = area.Top; y < area.Bottom; y++)
            {
                for (int x = area.Left; x < area.Right; x++)
                {
                    if (test(picture[(y + 48) * 960 + x + 80]))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
