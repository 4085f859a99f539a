/*
 * Runs one player's session of a side-scrolling shooter: Initialize loads the textures, sounds and
 * font and creates the object lists, and the host then calls Update and Draw each frame. Update
 * moves through a chain of stages named by the levelMessage string: five levels, a Z interlude
 * after each of the first four, then Finished. levelClock and the running score decide whether a
 * level turns into a boss fight, ends the run, or hands over to the next stage. During play Update
 * reads the pad, moves the ship, spawns enemies, bosses and power-ups, resolves collisions and
 * prunes inactive objects. Draw reads the same fields to paint the layers, the Level Four beam
 * attack, the HUD and the boss health bar.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ShooterExpansion
{
    /// <summary>
    /// All session state lives in fields that every method shares: the entity lists, two
    /// stopwatches and the flags isBoss, isShield, paused, newLevel, isInLevel and alreadyBossed.
    /// Update changes these fields in a fixed order each frame, and Draw reads most of them back.
    /// Draw also changes state in one place, the Level Four beam, which deals damage from inside
    /// Draw.
    /// </summary>
    public class MainGame
    {
        /// <summary>
        /// This is the seconds left shown on the HUD, recomputed from levelClock on each Update.
        /// </summary>
        int timeCount = 0;
        /// <summary>
        /// These are the level lengths in seconds, measured against levelClock. rockTimeCount is the length
        /// of each interlude.
        /// </summary>
        int LevelOneCount = 120;
        int LevelTwoCount = 160;
        int LevelThreeCount = 200;
        int LevelFourCount = 240;
        int LevelFiveCount = 300;
        int rockTimeCount = 30;
        /// <summary>
        /// Both bar textures load the same asset. Draw stretches healthTexture2 to the boss's full
        /// starting health and then draws healthTexture over it at the boss's current health.
        /// </summary>
        Texture2D healthTexture;
        Texture2D healthTexture2;
        /// <summary>
        /// This frame is drawn over the boss health bar. From Level Two on, Draw replaces it each
        /// frame with that level's holder texture, so the container rectangle takes its height from
        /// whatever texture this field held when the rectangle was built.
        /// </summary>
        Texture2D constantBack;
        /// <summary>
        /// Shield timer; zero means no shield is counting down. A shield pickup sets it to 1, and
        /// each later UpdateEnemies call adds one. At 200 it restores the ship texture, clears
        /// isShield and returns to 0. The pickup happens after UpdateEnemies in the same Update, so
        /// the shield lasts 199 further unpaused Updates.
        /// </summary>
        int ticks = 0;
        /// <summary>
        /// isBoss is true from the moment a level's timer runs out with enough score until the boss
        /// dies. While it is set, Update calls UpdateBosses, UpdateCollision uses that level's boss
        /// hit shapes, Draw shows the health bar, and the pause button leaves levelClock alone.
        /// </summary>
        bool isBoss = false;
        /// <summary>
        /// While isShield is true, touching an enemy or a boss, boss bullets and the Level Four
        /// beam take no health. Update also stops swapping the ship texture by health, so the glow
        /// sheet set on pickup stays visible.
        /// </summary>
        bool isShield = false;
        SpriteBatch spriteBatch;
        Player player;
        /// <summary>
        /// mainBackground changes at run time. It becomes the paused layer on Start and the next
        /// level's art when a boss from Level Two to Four dies. It goes back to the plain
        /// background on resume and when a later level's 5 s title phase ends.
        /// </summary>
        Texture2D mainBackground;
        /// <summary>
        /// Initialize gives the two scrolling layers -1 and -2 as their last argument. Layer 1 is
        /// drawn just after the background. Layer 2 is drawn after bullets, bosses, explosions and
        /// power-ups, so those sit behind it while enemies and the player are drawn in front.
        /// </summary>
        ParallaxingBackground bgLayer1;
        ParallaxingBackground bgLayer2;
        /// <summary>
        /// levelClock is the level clock. It is stopped and zeroed during boss fights and restarted for
        /// interludes and levels.
        /// </summary>
        System.Diagnostics.Stopwatch levelClock;

        // these are the arrays
        Texture2D[] enemyTexture;
        /// <summary>
        /// The array has five slots. Initialize fills slots 0 to 3, and the random roll in Update
        /// only picks from those four.
        /// </summary>
        Texture2D[] powerUpTextures;
        /// <summary>
        /// Regular enemies, boss minions and rocks all go in this one list. UpdateCollision changes
        /// their Health or Active, and UpdateEnemies scores, updates and removes them.
        /// </summary>
        List<NPC> enemies;
        /// <summary>
        /// UpdateBosses adds one boss per level fight, guarded by alreadyBossed. The boss attack,
        /// beam and health bar code read bosses[0] directly.
        /// </summary>
        List<Boss> bosses;
        Texture2D playerTexture;
        /// <summary>
        /// A single spawn window shared by enemy waves, rocks, boss minions and boss bullets. When
        /// a spawner resets previousSpawnTime to the current total game time, every other spawner
        /// that checks the window has to wait another 1.2 s.
        /// </summary>
        TimeSpan enemySpawnTime;
        TimeSpan previousSpawnTime;
        Texture2D projectileTexture;
        Texture2D BossProjText;
        /// <summary>
        /// Power-ups drift in from the right. Shooting one consumes it, grants its effect and adds
        /// 500 points.
        /// </summary>
        List<PowerUps> PowerUps;
        /// <summary>
        /// Shots from the A button go here; shots from the X button go into projectiles2. The two
        /// lists use different hitbox offsets in UpdateCollision.
        /// </summary>
        List<Bullets> projectiles;
        List<Bullets2> projectiles2;
        /// <summary>
        /// Boss shots in Levels Two, Three and Five. UpdateCollision checks them against the ship
        /// only during those fights.
        /// </summary>
        List<Boss2Bullets> boss2Bullets;
        Animation playerAnimation;
        /// <summary>
        /// fireTime is the minimum gap between shots and is built from shootingSpeed.
        /// previousFireTime is the total game time of the last accepted shot.
        /// </summary>
        TimeSpan fireTime;
        TimeSpan previousFireTime;
        Random random;
        Texture2D explosionTexture;
        List<Animation> explosions;
        SoundEffect laserSound;
        Texture2D boss2Bullet;
        SoundEffect explosionSound;
        SpriteFont font;
        Song gameplayMusic;
        /// <summary>
        /// The pad that drives this session. It is also the pad whose state pauses the game when
        /// disconnected, and it is passed to game.EndGame.
        /// </summary>
        PlayerIndex index;
        /// <summary>
        /// Running score across the whole session; nothing here resets it between levels. Each
        /// level's boss threshold is therefore checked against the total, including points carried
        /// over from earlier levels.
        /// </summary>
        int score;
        Game1 game;
        bool paused;
        /// <summary>
        /// Stage key, compared as an exact string everywhere: Level One, Level Z, Level Two, Level
        /// Z2, Level Three, Level Z3, Level Four, Level Z4, Level Five and Finished. Changing a
        /// spelling in one place breaks every comparison elsewhere that uses it.
        /// </summary>
        String levelMessage = "Level One";
        /// <summary>
        /// Pixels moved per Update by a full stick tilt or by a D-pad direction. It is also how far
        /// the ship is pushed left when it touches a boss barrier in Levels Two, Three and Five.
        /// </summary>
        float speed = 3f;
	
        /// <summary>
        /// Set when a boss dies and cleared when the next level's 5 s title phase ends. While set,
        /// the backgrounds stop scrolling (except in Finished), and Draw overlays the title card
        /// for Level Two to Five.
        /// </summary>
        bool newLevel = false;
        Texture2D boss_03_shooting;
        Texture2D boss_03_shooting2;
        Texture2D bossTex;
        /// <summary>
        /// Makes UpdateBosses add a level's boss only once. The 5 s block that starts each later
        /// level clears it, so the next boss can be created.
        /// </summary>
        bool alreadyBossed = false;
        /// <summary>
        /// Seconds between shots. Each BulletSpeed pickup lowers it by .003 while it is above .05.
        /// Starting from .25, 67 pickups bring it to about .049, after which further pickups leave
        /// it unchanged.
        /// </summary>
        double shootingSpeed = .25;
        /// <summary>
        /// beamClock drives the Level Four beam cycle and advances only in Draw.
        /// </summary>
        System.Diagnostics.Stopwatch beamClock = new System.Diagnostics.Stopwatch();
        /// <summary>
        /// False from a boss trigger until the 5 s block at the top of Update starts the next
        /// level. That block acts only while this is false, so it runs once per level start.
        /// </summary>
        bool isInLevel = true;
	
        /// <summary>
        /// The pad and host game must be stored before Initialize, which reads game.Content and
        /// game.GraphicsDevice.
        /// </summary>
        public MainGame( Game1 game, PlayerIndex index)
        {
            this.index = index;
            this.game = game;
            Initialize();
        }
        
        /// <summary>
        /// Creates every list and loads every asset, then starts levelClock and the music. Calling
        /// it again makes fresh lists and restarts levelClock and the music, but score,
        /// levelMessage and the flags set by field initializers keep their current values.
        /// </summary>
        public void Initialize()
        {
            healthTexture = game.Content.Load<Texture2D>(@"Monster_Health_bar");
            healthTexture2 = game.Content.Load<Texture2D>(@"Monster_Health_bar");
            constantBack = game.Content.Load<Texture2D>(@"healthHolder_adjusted");
            // Slot 3 holds the rock and the other fifteen slots hold enemy sprites grouped by
            // level. The spawners index this array by number, so the slot numbers are part of the
            // spawn tables.
            enemyTexture = new Texture2D[16];
            powerUpTextures = new Texture2D[5];
            powerUpTextures[0] = game.Content.Load<Texture2D>(@"power_up_blue");
            powerUpTextures[1] = game.Content.Load<Texture2D>(@"power_up_green");
            powerUpTextures[2] = game.Content.Load<Texture2D>(@"power_up_purple");
            powerUpTextures[3] = game.Content.Load<Texture2D>(@"power_up_red");
            // levelClock starts here, so Level One's 120 s countdown begins when the session is
            // constructed.
            levelClock = new System.Diagnostics.Stopwatch();
            levelClock.Start();
            player = new Player();
            bgLayer1 = new ParallaxingBackground();
            bgLayer2 = new ParallaxingBackground();
            PowerUps = new List<PowerUps>();
            enemies = new List<NPC>();
            bosses = new List<Boss>();
            boss2Bullets = new List<Boss2Bullets>();
            previousSpawnTime = TimeSpan.Zero;
            enemySpawnTime = TimeSpan.FromSeconds(1.2f);
            random = new Random();
            projectiles = new List<Bullets>();
            projectiles2 = new List<Bullets2>();
            // fireTime is built once from shootingSpeed here and rebuilt only by BulletSpeed
            // pickups in UpdateCollision.
            fireTime = TimeSpan.FromSeconds(shootingSpeed);
            explosions = new List<Animation>();
            // This batch is replaced by the one passed in on each Draw call, so it is only a
            // placeholder until the first Draw.
            spriteBatch = new SpriteBatch(game.GraphicsDevice);

            playerAnimation = new Animation();
            playerTexture = game.Content.Load<Texture2D>(@"shipAnimation_adjusted");
            // Update, UpdateEnemies and UpdateCollision later re-initialize this same Animation
            // object with other ship sheets instead of creating a new one.
            playerAnimation.Initialize(playerTexture, Vector2.Zero, 141, 85, 7, 30, Color.White, 1f, true);
            //create the player 
            Vector2 playerPosition = new Vector2(game.GraphicsDevice.Viewport.TitleSafeArea.X,
                                                 game.GraphicsDevice.Viewport.TitleSafeArea.Y  + game.GraphicsDevice.Viewport.TitleSafeArea.Height / 2);
            player.Initialize(playerAnimation, playerPosition);
            bgLayer1.Initialize(game.Content, @"level_01_middleground_dark", game.GraphicsDevice.Viewport.Width, -1);
            bgLayer2.Initialize(game.Content, @"foreground_lighter", game.GraphicsDevice.Viewport.Width, -2);
            mainBackground = game.Content.Load<Texture2D>(@"background");
            enemyTexture[0] = game.Content.Load<Texture2D>(@"monster_01");
            enemyTexture[1] = game.Content.Load<Texture2D>(@"monster_02");
            enemyTexture[3] = game.Content.Load<Texture2D>(@"rock");
            enemyTexture[2] = game.Content.Load<Texture2D>(@"moster_04");
            enemyTexture[4] = game.Content.Load<Texture2D>(@"level_02_monster_01_small");
            enemyTexture[5] = game.Content.Load<Texture2D>(@"level_02_monster_03");
            enemyTexture[6] = game.Content.Load<Texture2D>(@"level_02_monster_02_reduced");
            enemyTexture[7] = game.Content.Load<Texture2D>(@"level_03_monster_01");
            enemyTexture[8] = game.Content.Load<Texture2D>(@"level_03_monster_02");
            enemyTexture[9] = game.Content.Load<Texture2D>(@"level_03_monster_03");
            enemyTexture[10] = game.Content.Load<Texture2D>(@"level_04_monster_01");
            enemyTexture[11] = game.Content.Load<Texture2D>(@"level_04_monster_02");
            enemyTexture[12] = game.Content.Load<Texture2D>(@"level_04_monster_03");
            enemyTexture[13] = game.Content.Load<Texture2D>(@"level_05_monster_01");
            enemyTexture[14] = game.Content.Load<Texture2D>(@"level_05_monster_02");
            enemyTexture[15] = game.Content.Load<Texture2D>(@"level_05_monster_03");
            projectileTexture = game.Content.Load<Texture2D>(@"laser");
            BossProjText = game.Content.Load<Texture2D>(@"laser");
            boss2Bullet = game.Content.Load<Texture2D>(@"fat_zap");
            explosionTexture = game.Content.Load<Texture2D>(@"explosion");
            // The song is looked up under a sound subfolder of the content root, like the two
            // effects below.
            gameplayMusic = game.Content.Load<Song>(@"sound/Retro!");
            laserSound = game.Content.Load<SoundEffect>(@"sound/laserFire");
            explosionSound = game.Content.Load<SoundEffect>(@"sound/explosion");
            font = game.Content.Load<SpriteFont>(@"gameFont");
            // Music starts as soon as loading ends, before the first Update.
            PlayMusic(gameplayMusic);


        }

        /// <summary>
        /// Any exception raised while setting up MediaPlayer is swallowed, so the session carries
        /// on silently if playback cannot start.
        /// </summary>
        private void PlayMusic(Song song)
        {
            try
            {
                // Due to the way the media player works, it has to be restarted
                // each time a new song starts.  

                MediaPlayer.Volume = 1.00f;
                MediaPlayer.Play(song);
                MediaPlayer.IsRepeating = true;
            }
            catch { }
        }
        /// <summary>
        /// Runs one frame in a fixed order: pause checks, the level title phase, the timer state
        /// machine, the exit button, then either the death path or input and simulation. Simulation
        /// runs only while unpaused. Within it, collisions mark objects inactive before the list
        /// updates remove them.
        /// </summary>
        public void Update(GameTime gameTime)
        {
  
            // The Guide or a disconnected pad pauses the session and its level clock; resuming
            // needs B on this pad.
            if (Guide.IsVisible)
            {
                paused = true;
                levelClock.Stop();
            }
            // Input for the whole session comes from this pad. After a disconnect the player has
            // to reconnect it and press B to resume.
            GamePadState SelectedInput = GamePad.GetState(this.index);
            if (SelectedInput.IsConnected == false)
            {
            paused = true;
            levelClock.Stop();
            }

        // This block acts only on Level Two to Five while isInLevel is false, which is the state
        // right after a Z interlude has handed over and restarted levelClock. For those first 5 s the title
        // card shows and timeCount counts down from the full length (Level Two shows 160 down to
        // 156). Then levelClock restarts from zero, the card is hidden, the boss can spawn again and the
        // clock reads 160 once more.
        if (levelClock.ElapsedMilliseconds >= 5000) // until load is done
            {
                if (levelMessage == "Level Two" && isInLevel == false)
                {
                    alreadyBossed = false;
                    levelClock.Stop();
                    levelClock.Reset();
                    // This load replaces the next level's art, which the boss kill put up for the
                    // interlude, with the plain background for play.
                    mainBackground = game.Content.Load<Texture2D>(@"background");
                    isBoss = false;
                    newLevel = false;
                    levelClock.Start();
                    isInLevel = true;
                }

                if (levelMessage == "Level Three" && isInLevel == false)
                {
                    alreadyBossed = false;
                    levelClock.Stop();
                    levelClock.Reset();
                    mainBackground = game.Content.Load<Texture2D>(@"background");
                    isBoss = false;
                    newLevel = false;
                    levelClock.Start();
                    isInLevel = true;
                }
                if (levelMessage == "Level Four" && isInLevel == false)
                {
                    alreadyBossed = false;
                    levelClock.Stop();
                    levelClock.Reset();
                    mainBackground = game.Content.Load<Texture2D>(@"background");
                    isBoss = false;
                    newLevel = false;
                    levelClock.Start();
                    isInLevel = true;
                }
                if (levelMessage == "Level Five" && isInLevel == false)
                {
                    alreadyBossed = false;
                    levelClock.Stop();
                    levelClock.Reset();
                    mainBackground = game.Content.Load<Texture2D>(@"background");
                    isBoss = false;
                    newLevel = false;
                    levelClock.Start();
                    isInLevel = true;
                }
            }
            if (levelMessage == "Level One")
            {
                // When the boss is triggered, levelClock is stopped and reset, and it stays that way for
                // the whole fight. So timeCount reads the full 120 and neither branch below fires
                // again until levelClock restarts.
                timeCount = LevelOneCount - (int)levelClock.Elapsed.TotalSeconds;
                // The timer ran out with enough score. The clock is frozen at zero and the boss
                // phase begins, and UpdateBosses adds the boss on its next call. For example, a
                // score of 12000 at 0 s brings the Level One boss, while 9000 takes the branch
                // below and ends the run.
                if (timeCount <= 0 && score >= 10000)
                {
                    timeCount = 0;
                    levelClock.Stop();
                    levelClock.Reset();
                    if (levelMessage.Contains('Z') == false)
                    {
                        isBoss = true;
                        isInLevel = false;
                    }
                }
                else if (timeCount <= 0 && score < 10000)
                {
                    // The player is made inactive here, and the death path further down ends the
                    // session in this same Update.
                    player.Active = false;
                    AddExplosion(player.Position);
                    explosionSound.Play(0.2f, 0f, 0f);
                }
            }
            else if (levelMessage == "Level Z")
            {
                // The interlude lasts 30 s. Level Two then starts with levelClock restarted, and the block
                // at the top of Update restarts levelClock again 5 s later.
                timeCount = rockTimeCount - (int)levelClock.Elapsed.TotalSeconds;
                if (timeCount <= 0)
                {
                    timeCount = 0;
                    levelClock.Stop();
                    levelClock.Reset();
                    levelMessage = "Level Two";
                    levelClock.Start();
                }
            }
            else if (levelMessage == "Level Two")
            {
                // Level Two needs 45000 in total. Because score carries over, points from Level
                // One and its interlude count toward it.
                timeCount = LevelTwoCount - (int)levelClock.Elapsed.TotalSeconds;
                if (timeCount <= 0 && score >= 45000)
                {
                    timeCount = 0;
                    levelClock.Stop();
                    levelClock.Reset();
                    if (levelMessage.Contains('Z') == false)
                    {
                        isBoss = true;
                        isInLevel = false;
                    }
                }
                 else if (timeCount <= 0 && score < 45000)
                {
                    player.Active = false;
                    AddExplosion(player.Position);
                    explosionSound.Play(0.2f, 0f, 0f);
                }
            }
            else if (levelMessage == "Level Z2")
            {
                // The second interlude works the same as Level Z and hands over to Level Three
                // after 30 s.
                timeCount = rockTimeCount - (int)levelClock.Elapsed.TotalSeconds;
                if (timeCount <= 0)
                {
                    timeCount = 0;
                    levelClock.Stop();
                    levelClock.Reset();
                    levelMessage = "Level Three";
                    levelClock.Start();
                }
            }
            else if (levelMessage == "Level Three")
            {
                // Level Three allows 200 s and needs 70000 total points for the boss to appear.
                timeCount = LevelThreeCount - (int)levelClock.Elapsed.TotalSeconds;
                if (timeCount <= 0 && score >= 70000)
                {
                    timeCount = 0;
                    levelClock.Stop();
                    levelClock.Reset();
                    if (levelMessage.Contains('Z') == false)
                    {
                        isBoss = true;
                        isInLevel = false;
                    }
                }
                 else if (timeCount <= 0 && score < 70000)
                {
                    player.Active = false;
                    AddExplosion(player.Position);
                    explosionSound.Play(0.2f, 0f, 0f);
                }
            }
            else if (levelMessage == "Level Z3")
            {
                timeCount = rockTimeCount - (int)levelClock.Elapsed.TotalSeconds;
                if (timeCount <= 0)
                {
                    timeCount = 0;
                    levelClock.Stop();
                    levelClock.Reset();
                    levelMessage = "Level Four";
                    levelClock.Start();
                }
            }
            else if (levelMessage == "Level Four")
            {
                // Level Four allows 240 s and needs 90000. Its boss attacks with the beam drawn in
                // Draw rather than with bullets.
                timeCount = LevelFourCount - (int)levelClock.Elapsed.TotalSeconds;
                if (timeCount <= 0 && score >= 90000)
                {
                    timeCount = 0;
                    levelClock.Stop();
                    levelClock.Reset();
                    if (levelMessage.Contains('Z') == false)
                    {
                        isBoss = true;
                        isInLevel = false;
                    }
                }
                 else if (timeCount <= 0 && score < 90000)
                {
                    player.Active = false;
                    AddExplosion(player.Position);
                    explosionSound.Play(0.2f, 0f, 0f);
                }
            }
            else if (levelMessage == "Level Z4")
            {
                timeCount = rockTimeCount - (int)levelClock.Elapsed.TotalSeconds;
                if (timeCount <= 0)
                {
                    timeCount = 0;
                    levelClock.Stop();
                    levelClock.Reset();
                    levelMessage = "Level Five";
                    levelClock.Start();
                }
            }
            else if (levelMessage == "Level Five")
            {
                // Level Five allows 300 s and needs 110000. Killing this boss leads to Finished
                // instead of another interlude.
                timeCount = LevelFiveCount - (int)levelClock.Elapsed.TotalSeconds;
                if (timeCount <= 0 && score >= 110000)
                {
                    timeCount = 0;
                    levelClock.Stop();
                    levelClock.Reset();
                    if (levelMessage.Contains('Z') == false)
                    {
                        isBoss = true;
                        isInLevel = false;
                    }
                }
                 else if (timeCount <= 0 && score < 110000)
                {
                    player.Active = false;
                    AddExplosion(player.Position);
                    explosionSound.Play(0.2f, 0f, 0f);
                }
            }
            
            // Back quits the whole game through the host whether or not the session is paused.
            if (GamePad.GetState(index).Buttons.Back == ButtonState.Pressed)
            {
                game.Exit();
            }
            // UpdateExplosions always returns true, so game.EndGame runs on the first Update in
            // which the player is inactive, right after one more explosion is queued. Nothing else
            // is updated in that frame.
            if (player.Active == false)
            {

                explosionSound.Play(0.2f, 0f, 0f);
                AddExplosion(player.Position);
                if (UpdateExplosions(gameTime))
                {
                    game.EndGame(index);
                    return;
                }
            }
            // main game
            else
            {
                if (paused == false)
                {

                    // Stick Y is positive upward while screen Y grows downward, hence the
                    // subtraction. With speed 3, a full right tilt moves the ship 3 pixels per
                    // Update.
                    player.Position.X += GamePad.GetState(index).ThumbSticks.Left.X * speed;
                    player.Position.Y -= GamePad.GetState(index).ThumbSticks.Left.Y * speed;
                }

                // D-pad steps add to the stick movement in the same Update, so holding both in one
                // direction moves up to twice speed.
                if (GamePad.GetState(index).DPad.Right == ButtonState.Pressed && paused == false)
                {
                    player.Position.X += speed;
                }
                // Pausing is on Start and resuming is on B, so a held Start cannot flip the state
                // back on the next frame. levelClock is restarted only outside boss fights because it is
                // held at zero during them; letting it run would make timeCount count down through
                // the fight.
                if (GamePad.GetState(index).Buttons.B == ButtonState.Pressed && paused == true)
                {

                    // Resume always puts back the plain background texture, whatever
                    // mainBackground held before the pause.
                    mainBackground = game.Content.Load<Texture2D>(@"background");
                    if (!isBoss){
                        levelClock.Start();
                    }
                    paused = false;
                }
                if (GamePad.GetState(index).DPad.Left == ButtonState.Pressed && paused == false)
                {
                    player.Position.X -= speed;
                }
                if (GamePad.GetState(index).DPad.Up == ButtonState.Pressed && paused == false)
                {
                    player.Position.Y -= speed;
                }
                if (GamePad.GetState(index).DPad.Down == ButtonState.Pressed && paused == false)
                {
                    player.Position.Y += speed;
                }
                if (GamePad.GetState(index).Buttons.Start == ButtonState.Pressed && paused == false)
                {
                    // The paused background and the Cyan-tinted overlay in Draw are what show the
                    // pause on screen.
                    mainBackground = game.Content.Load<Texture2D>(@"paused_layer");
                    if (!isBoss){
                        levelClock.Stop();
                    }

                    paused = true;
                }
                // A and X share previousFireTime and fireTime. When both are held, the block that
                // fires both takes the shot and resets previousFireTime, so the single-weapon
                // branches wait for the next window.
                if (GamePad.GetState(index).Buttons.X == ButtonState.Pressed)
                {
                    if (GamePad.GetState(index).Buttons.A == ButtonState.Pressed && paused == false && gameTime.TotalGameTime - previousFireTime > fireTime)
                    {
                        previousFireTime = gameTime.TotalGameTime;

                        laserSound.Play(.2f, 0f, 0f);
                        AddProjectile(player.Position + new Vector2(player.Width / 2, 0));
                        AddProjectile2(player.Position + new Vector2(player.Width / 2, 0));
                    }
                }
                // Shots spawn half a ship width to the right of player.Position. Each carries
                // player.PlayerDamage as it stands at the moment of firing.
                if (GamePad.GetState(index).Buttons.A == ButtonState.Pressed && paused == false && gameTime.TotalGameTime - previousFireTime > fireTime)
                {
                    previousFireTime = gameTime.TotalGameTime;
                    laserSound.Play(.2f, 0f, 0f);
                    AddProjectile(player.Position + new Vector2(player.Width / 2, 0));

                }
                if (GamePad.GetState(index).Buttons.X == ButtonState.Pressed && paused == false && gameTime.TotalGameTime - previousFireTime > fireTime)
                {
                    previousFireTime = gameTime.TotalGameTime;

                    laserSound.Play(.2f, 0f, 0f);
                    AddProjectile2(player.Position + new Vector2(player.Width / 2, 0));
                }
                // TotalGameTime keeps advancing while paused, so previousSpawnTime and
                // previousFireTime fall behind. Spawns and shots are ready at once after a resume.
                if (paused == false)
                {
                    if (!isShield)
                    {
                    
                        // Below 50 health the ship switches to the red glow sheet, and at 50 or
                        // more it uses the normal sheet. This runs on every unpaused, unshielded
                        // Update and re-initializes the animation each time.
                        if (player.Health < 50)
                        {
                            Texture2D shipTexture = game.Content.Load<Texture2D>(@"ship_glow_red");
                            playerAnimation.Initialize(shipTexture, Vector2.Zero, 143, 85, 0, 30, Color.White, 1f, true);
                        }
                        else
                        {

                            playerAnimation.Initialize(playerTexture, Vector2.Zero, 141, 85, 7, 200, Color.White, 1f, true);
                        }
                    }

                    // The ship is clamped after input is applied. It stays fully on screen
                    // horizontally, and its Y position stays between 100 pixels from the top and
                    // 100 pixels from the bottom.
                    player.Position.X = MathHelper.Clamp(player.Position.X, 0f, (game.GraphicsDevice.Viewport.Width - player.Width));
                    player.Position.Y = MathHelper.Clamp(player.Position.Y, 100, game.GraphicsDevice.Viewport.Height - 100);// range on y

                    player.Update(gameTime);
                    if (isBoss == false)
                    {
                        // Outside a boss fight the layers scroll only when no title card is
                        // pending, or once the game is Finished. During an interlude newLevel is
                        // set, so the scenery holds still.
                        if (newLevel == false || levelMessage == "Finished")
                        {
                            bgLayer1.Update();
                            bgLayer2.Update();

                        }
                        UpdateEnemies(gameTime);
                    }
                    else
                    {
                        // The regular spawner still runs during a boss fight, because levelMessage
                        // keeps naming the level. Level enemies therefore keep arriving alongside
                        // the boss's own attacks.
                        UpdateBosses(gameTime);
                        UpdateEnemies(gameTime);
                    }

                    // r is drawn from 1 to 28999 on each unpaused Update. Shield takes 39 of those
                    // values, BulletSpeed 9, BulletPower 49 and ShipSpeed 29. Together that is 126
                    // values, or roughly one power-up every 230 Updates.
                    int r = random.Next(1, 29000);
                    if (r < 40)
                    {
                        AddPowerUp(213, 213, .25f, 5, 0, 0, 0, powerUpTextures[0], "Shield");
                    }
                    else if (r < 110 && r > 100)
                    {
                        AddPowerUp(213, 213, .25f, 5, 0, 0, 0, powerUpTextures[1], "BulletSpeed");
                    }
                    else if (r > 5000 && r < 5050)
                    {
                        AddPowerUp(213, 213, .25f, 5, 0, 0, 0, powerUpTextures[3], "BulletPower");
                    }
                    else if (r > 23750 && r < 23780)
                    {
                        AddPowerUp(213, 213, .25f, 5, 0, 0, 0, powerUpTextures[2], "ShipSpeed");
                    }
                    // Power-ups move first, then collisions are resolved, then the bullet lists
                    // update and drop anything marked inactive. Enemies that collisions set to
                    // zero health are scored on the next Update, when UpdateEnemies runs again.
                    UpdatePowerups(gameTime);
                    UpdateCollision();
                    UpdateProjectiles();
                    UpdateProjectiles2();
                    UpdateExplosions(gameTime);
                    UpdateBoss2Bullet();
                }

            }
        }

        /// <summary>
        /// Draws only into the batch passed in and calls no Begin or End on it. The call order sets
        /// the layering: background and layer 1, the beam, player and boss shots, bosses,
        /// explosions and power-ups, then layer 2, then enemies, HUD, player, overlays and the boss
        /// bar.
        /// </summary>
        public void Draw(SpriteBatch sb)
        {
            spriteBatch = sb;
            spriteBatch.Draw(mainBackground, Vector2.Zero, Color.White);
            bgLayer1.Draw(spriteBatch);

            // Level Four's boss attacks from here, not from UpdateBosses. beamClock runs only while
            // unpaused and cycles every 4333 ms: 3000 ms quiet, the glow from 3000 ms as a
            // warning, then the beam from 3333 ms until the reset at 4333 ms.
            if (levelMessage == "Level Four" && isBoss == true)
            {

                if (paused == true)
                {
                    beamClock.Stop();
                }
                if (paused == false)
                {

                    beamClock.Start();
                    if (beamClock.ElapsedMilliseconds >= 3000)
                    {
                        // The warning glow is drawn 1.3 boss widths left of the boss, raised by
                        // half its height. ContentManager caches assets by name, so after the
                        // first load each Draw gets the same texture back.
                        boss_03_shooting = game.Content.Load<Texture2D>(@"glow");
                        spriteBatch.Draw(boss_03_shooting, new Vector2(bosses[0].Position.X - (int)(bosses[0].Width * 1.3), bosses[0].Position.Y - bosses[0].Height / 2), Color.White);
                    }
                    if (beamClock.ElapsedMilliseconds >= 3333)
                    {
                        boss_03_shooting2 = game.Content.Load<Texture2D>(@"zapandglow");
                        // The beam's hit strip is 1.4 boss widths left of the boss. Its height is
                        // one sixteenth of the beam texture, and it is raised by one thirty-second
                        // of the boss height, which keeps it to a thin band near the boss's
                        // vertical position.
                        Rectangle rect2 = new Rectangle((int)bosses[0].Position.X - (int)(bosses[0].Width * 1.4), (int)bosses[0].Position.Y - bosses[0].Height / 2 / 2 / 2 / 2 / 2, boss_03_shooting2.Width, boss_03_shooting2.Height / 2 / 2 / 2 / 2);
                        // The ship's box here sits 38 pixels above player.Position, while
                        // UpdateCollision uses 28. It is half the ship's width wide.
                        Rectangle rect = new Rectangle((int)player.Position.X + 5, (int)player.Position.Y - 38, player.Width / 2, player.Height);

                        spriteBatch.Draw(boss_03_shooting2, new Vector2(bosses[0].Position.X - (int)(bosses[0].Width * 1.3), bosses[0].Position.Y - bosses[0].Height / 2), Color.White);

                        // Damage is applied on each Draw call that finds an overlap, 2 health at a
                        // time. The total taken during the 1000 ms beam window therefore depends
                        // on how many Draw calls fall inside it.
                        if (rect.Intersects(rect2))
                        {
                            if (!isShield)
                            {
                                player.Health -= 2;
                                AddExplosion(player.Position);
                            }
                            // The death check sits outside the shield test, so it also catches
                            // health already at or below zero from other sources.
                            if (player.Health <= 0)
                            {
                                explosionSound.Play(0.2f, 0f, 0f);
                                player.Active = false;
                            }
                        }
                    }
                    // Resetting at 4333 ms starts the next cycle with 3000 ms of quiet.
                    if (beamClock.ElapsedMilliseconds >= 4333)
                    {
                        beamClock.Stop();
                        beamClock.Reset();
                    }
                }

            }

            // Both weapons' shots receive the ship's size in Draw.
            for (int i = 0; i < projectiles.Count; i++)
            {
                projectiles[i].Draw(spriteBatch, player.Width, player.Height);
            }
            for (int i = 0; i < projectiles2.Count; i++)
            {
                projectiles2[i].Draw(spriteBatch, player.Width, player.Height);
            }
            for (int i = 0; i < bosses.Count; i++)
            {
                bosses[i].Draw(spriteBatch);
            }
            for (int i = 0; i < explosions.Count; i++)
            {
                explosions[i].Draw(spriteBatch);
            }
            for (int i = 0; i < PowerUps.Count; i++)
            {
                PowerUps[i].Draw(spriteBatch);
            }
            for (int i = 0; i < boss2Bullets.Count; i++)
            {
                boss2Bullets[i].Draw(spriteBatch);
            }
            // The foreground layer goes on after shots, bosses, explosions, power-ups and boss
            // bullets, so those pass behind it. Enemies are drawn next, in front of it.
            bgLayer2.Draw(spriteBatch);

            for (int i = 0; i < enemies.Count; i++)
            {
                enemies[i].Draw(spriteBatch);
            }


            // HUD rows sit above the title-safe area. Score and level time are at the left edge,
            // and health and score remaining are six title-safe X offsets across.
            spriteBatch.DrawString(
                font,
                "Score: " + score,
                new Vector2(game.GraphicsDevice.Viewport.TitleSafeArea.X, game.GraphicsDevice.Viewport.TitleSafeArea.Y-15),
                Color.White
            );
            spriteBatch.DrawString(
                font,
                "Health: " + player.Health,
                new Vector2(game.GraphicsDevice.Viewport.TitleSafeArea.X*6, game.GraphicsDevice.Viewport.TitleSafeArea.Y-15),
                Color.White
            );
            if (levelMessage == "Level One")
            {
                // Score Remaining is the gap to this level's boss threshold, shown as 0 once
                // reached. In Level Two with 30000 points it reads 15000.
                int scoreAwayFromVictory = 10000 - score;
                if (scoreAwayFromVictory > 0)
                {
                    spriteBatch.DrawString(
                    font,
                    "Score Remaining: " + scoreAwayFromVictory,
                    new Vector2(game.GraphicsDevice.Viewport.TitleSafeArea.X * 6, game.GraphicsDevice.Viewport.TitleSafeArea.Y - 35),
                    Color.White
                    );
                }
                else
                {
                    spriteBatch.DrawString(
                    font,
                    "Score Remaining: 0",
                    new Vector2(game.GraphicsDevice.Viewport.TitleSafeArea.X * 6, game.GraphicsDevice.Viewport.TitleSafeArea.Y - 35),
                    Color.White
                    );
                }
            }
            else if (levelMessage == "Level Two")
            {
                int scoreAwayFromVictory = 45000 - score;
                if (scoreAwayFromVictory > 0)
                {
                    spriteBatch.DrawString(
                    font,
                    "Score Remaining: " + scoreAwayFromVictory,
                    new Vector2(game.GraphicsDevice.Viewport.TitleSafeArea.X * 6, game.GraphicsDevice.Viewport.TitleSafeArea.Y - 35),
                    Color.White
                    );
                }
                else
                {
                    spriteBatch.DrawString(
                    font,
                    "Score Remaining: 0",
                    new Vector2(game.GraphicsDevice.Viewport.TitleSafeArea.X * 6, game.GraphicsDevice.Viewport.TitleSafeArea.Y - 35),
                    Color.White
                    );
                }
            }
            else if (levelMessage == "Level Three")
            {
                int scoreAwayFromVictory = 70000 - score;
                if (scoreAwayFromVictory > 0)
                {
                    spriteBatch.DrawString(
                    font,
                    "Score Remaining: " + scoreAwayFromVictory,
                    new Vector2(game.GraphicsDevice.Viewport.TitleSafeArea.X * 6, game.GraphicsDevice.Viewport.TitleSafeArea.Y - 35),
                    Color.White
                    );
                }
                else
                {
                    spriteBatch.DrawString(
                    font,
                    "Score Remaining: 0",
                    new Vector2(game.GraphicsDevice.Viewport.TitleSafeArea.X * 6, game.GraphicsDevice.Viewport.TitleSafeArea.Y - 35),
                    Color.White
                    );
                }
            }
            else if (levelMessage == "Level Four")
            {
                int scoreAwayFromVictory = 90000 - score;
                if (scoreAwayFromVictory > 0)
                {
                    spriteBatch.DrawString(
                    font,
                    "Score Remaining: " + scoreAwayFromVictory,
                    new Vector2(game.GraphicsDevice.Viewport.TitleSafeArea.X * 6, game.GraphicsDevice.Viewport.TitleSafeArea.Y - 35),
                    Color.White
                    );
                }
                else
                {
                    spriteBatch.DrawString(
                    font,
                    "Score Remaining: 0",
                    new Vector2(game.GraphicsDevice.Viewport.TitleSafeArea.X * 6, game.GraphicsDevice.Viewport.TitleSafeArea.Y - 35),
                    Color.White
                    );
                }
            }
            else if (levelMessage == "Level Five")
            {
                int scoreAwayFromVictory = 110000 - score;
                if (scoreAwayFromVictory > 0)
                {
                    spriteBatch.DrawString(
                    font,
                    "Score Remaining: " + scoreAwayFromVictory,
                    new Vector2(game.GraphicsDevice.Viewport.TitleSafeArea.X * 6, game.GraphicsDevice.Viewport.TitleSafeArea.Y - 35),
                    Color.White
                    );
                }
                else
                {
                    spriteBatch.DrawString(
                    font,
                    "Score Remaining: 0",
                    new Vector2(game.GraphicsDevice.Viewport.TitleSafeArea.X * 6, game.GraphicsDevice.Viewport.TitleSafeArea.Y - 35),
                    Color.White
                    );
                }
            }
            else if (levelMessage == "Finished")
            {

                spriteBatch.DrawString(
                    font,
                    "Score Remaining: Finished",
                    new Vector2(game.GraphicsDevice.Viewport.TitleSafeArea.X * 6, game.GraphicsDevice.Viewport.TitleSafeArea.Y - 35),
                    Color.White
                );
            }
            else
            {
                spriteBatch.DrawString(
                        font,
                        "Score Remaining: 0",
                        new Vector2(game.GraphicsDevice.Viewport.TitleSafeArea.X*6, game.GraphicsDevice.Viewport.TitleSafeArea.Y- 35),
                        Color.White
                    );
            }
            // timeCount keeps its last value in Finished, because no timer branch in Update runs
            // there.
            spriteBatch.DrawString(
                        font,
                        "Level Time: " + timeCount,
                        new Vector2(game.GraphicsDevice.Viewport.TitleSafeArea.X, game.GraphicsDevice.Viewport.TitleSafeArea.Y- 35),
                        Color.White
                    );

            // The player is drawn after the HUD and before the overlays, so the pause and title
            // layers cover the ship.
            player.Draw(spriteBatch);

            // The same overlay is drawn every frame, tinted Cyan when paused and Transparent
            // otherwise, so it appears only during a pause.
            if (paused == true)
            {

                spriteBatch.Draw(game.Content.Load<Texture2D>(@"paused_layer"), Vector2.Zero, Color.Cyan);
            }
            else
            {

                spriteBatch.Draw(game.Content.Load<Texture2D>(@"paused_layer"), Vector2.Zero, Color.Transparent);
            }
            // Title cards appear only while newLevel is set and the stage is Level Two to Five.
            // During a Z interlude newLevel is also set, but no branch matches, so nothing is
            // overlaid.
            if (newLevel)
            {
                if (levelMessage == "Level Two")
                {
                    spriteBatch.Draw(game.Content.Load<Texture2D>(@"level_02"), Vector2.Zero, Color.Cyan);
                }
                if (levelMessage == "Level Three")
                {
                    spriteBatch.Draw(game.Content.Load<Texture2D>(@"level_03"), Vector2.Zero, Color.Cyan);
                }
                if (levelMessage == "Level Four")
                {
                    spriteBatch.Draw(game.Content.Load<Texture2D>(@"level_04"), Vector2.Zero, Color.Cyan);
                }
                if (levelMessage == "Level Five")
                {
                    spriteBatch.Draw(game.Content.Load<Texture2D>(@"level_05"), Vector2.Zero, Color.Cyan);
                }
            }
            else
            {

                spriteBatch.Draw(game.Content.Load<Texture2D>(@"paused_layer"), Vector2.Zero, Color.Transparent);
            }

            //draw green healthbar
            
            if (isBoss)
            {
                if (levelMessage == "Level One")
                {
                    try
                    {

                        // The container starts at three title-safe X offsets, and both bars start
                        // at 3.1 offsets. All three sit at a fixed Y of 430, with the bars 12
                        // pixels taller than their texture.
                        Rectangle healthContainer = new Rectangle(game.GraphicsDevice.Viewport.TitleSafeArea.X * 3, 430, (int)(bosses[0].startHealth / 3.33), constantBack.Height);
                        Rectangle blueHealthBar = new Rectangle((int)(game.GraphicsDevice.Viewport.TitleSafeArea.X * 3.1), 430, (int)(bosses[0].Health / 3.5), healthTexture2.Height + 12);
                        Rectangle greenHealthBar = new Rectangle((int)(game.GraphicsDevice.Viewport.TitleSafeArea.X * 3.1), 430, (int)(bosses[0].startHealth / 3.5), healthTexture.Height + 12);
                        spriteBatch.Draw(healthTexture2, greenHealthBar, new Color(187, 255, 31, 255));
                        spriteBatch.Draw(healthTexture, blueHealthBar, new Color(187, 11, 11, 255));
                        spriteBatch.Draw(constantBack, healthContainer, Color.Black);
                    }
                    catch { }
                }
                if (levelMessage == "Level Two")
                {
                    try
                    {
                        Rectangle healthContainer = new Rectangle(game.GraphicsDevice.Viewport.TitleSafeArea.X * 3, 430, (int)(bosses[0].startHealth / 3.33), constantBack.Height);
                        Rectangle blueHealthBar = new Rectangle((int)(game.GraphicsDevice.Viewport.TitleSafeArea.X * 3.1), 430, (int)(bosses[0].Health / 3.5), healthTexture2.Height + 12);
                        Rectangle greenHealthBar = new Rectangle((int)(game.GraphicsDevice.Viewport.TitleSafeArea.X * 3.1), 430, (int)(bosses[0].startHealth / 3.5), healthTexture.Height + 12);
                        spriteBatch.Draw(healthTexture2, greenHealthBar, new Color(187, 255, 31, 255));
                        spriteBatch.Draw(healthTexture, blueHealthBar, new Color(187, 11, 11, 255));
                        // The holder is swapped before drawing, but healthContainer was sized from
                        // the texture held beforehand. From the second frame on, both are the same
                        // texture.
                        constantBack = game.Content.Load<Texture2D>(@"adjusted_bar_holder");
                        spriteBatch.Draw(constantBack, healthContainer, new Color(187, 255, 31, 255));

                    }
                    catch { }
                }

                if (levelMessage == "Level Three")
                {
                    try
                    {
                        Rectangle healthContainer = new Rectangle(game.GraphicsDevice.Viewport.TitleSafeArea.X * 3, 430, (int)(bosses[0].startHealth / 3.33), constantBack.Height);
                        Rectangle blueHealthBar = new Rectangle((int)(game.GraphicsDevice.Viewport.TitleSafeArea.X * 3.1), 430, (int)(bosses[0].Health / 3.5), healthTexture2.Height + 12);
                        Rectangle greenHealthBar = new Rectangle((int)(game.GraphicsDevice.Viewport.TitleSafeArea.X * 3.1), 430, (int)(bosses[0].startHealth / 3.5), healthTexture.Height + 12);
                        spriteBatch.Draw(healthTexture2, greenHealthBar, new Color(187, 255, 31, 255));
                        spriteBatch.Draw(healthTexture, blueHealthBar, new Color(187, 11, 11, 255));
                        constantBack = game.Content.Load<Texture2D>(@"03_bar_holder");
                        spriteBatch.Draw(constantBack, healthContainer, Color.White);

                    }
                    catch { }
                }
                if (levelMessage == "Level Four")
                {
                    try
                    {
                        Rectangle healthContainer = new Rectangle(game.GraphicsDevice.Viewport.TitleSafeArea.X * 3, 430, (int)(bosses[0].startHealth / 3.33), constantBack.Height);
                        Rectangle blueHealthBar = new Rectangle((int)(game.GraphicsDevice.Viewport.TitleSafeArea.X * 3.1), 430, (int)(bosses[0].Health / 3.5), healthTexture2.Height + 12);
                        Rectangle greenHealthBar = new Rectangle((int)(game.GraphicsDevice.Viewport.TitleSafeArea.X * 3.1), 430, (int)(bosses[0].startHealth / 3.5), healthTexture.Height + 12);
                        spriteBatch.Draw(healthTexture2, greenHealthBar, new Color(187, 255, 31, 255));
                        spriteBatch.Draw(healthTexture, blueHealthBar, new Color(187, 11, 11, 255));
                        constantBack = game.Content.Load<Texture2D>(@"04_bar_holder");
                        spriteBatch.Draw(constantBack, healthContainer, Color.White);
                    }
                    catch { }
                }
                if (levelMessage == "Level Five")
                {
                    try
                    {
                        Rectangle healthContainer = new Rectangle(game.GraphicsDevice.Viewport.TitleSafeArea.X * 3, 430, (int)(bosses[0].startHealth / 3.33), constantBack.Height);
                        Rectangle blueHealthBar = new Rectangle((int)(game.GraphicsDevice.Viewport.TitleSafeArea.X * 3.1), 430, (int)(bosses[0].Health / 3.5), healthTexture2.Height + 12);
                        Rectangle greenHealthBar = new Rectangle((int)(game.GraphicsDevice.Viewport.TitleSafeArea.X * 3.1), 430, (int)(bosses[0].startHealth / 3.5), healthTexture.Height + 12);
                        spriteBatch.Draw(healthTexture2, greenHealthBar, new Color(187, 255, 31, 255));
                        spriteBatch.Draw(healthTexture, blueHealthBar, new Color(187, 11, 11, 255));
                        constantBack = game.Content.Load<Texture2D>(@"05_bar_holder");
                        spriteBatch.Draw(constantBack, healthContainer, Color.White);

                    }
                    catch { }
                }
            }
        }



        /// <summary>
        /// Adds a Level One boss minion just inside the right edge, between 150 and 298 pixels
        /// above the bottom of the screen. It moves at speed 9 and has 1 health, 30 damage and 250
        /// points.
        /// </summary>
        private void AddBossEnemy()
        {
            Animation enemyAnimationLocal = new Animation();
            enemyAnimationLocal.Initialize(game.Content.Load<Texture2D>(@"moster_04"), Vector2.Zero, 75, 61, 4, 30, Color.White, 0.5f, true);
            Vector2 position = new Vector2(game.GraphicsDevice.Viewport.Width - 70,
            game.GraphicsDevice.Viewport.Height - random.Next(150, 299));//most important thing to prevent from falling off the screen
            NPC enemy = new NPC();
            enemy.enemyMoveSpeed = 9;
            enemy.Initialize(enemyAnimationLocal, position);
            enemy.Damage = 30;
            enemy.Health = 1;// until it is modified in the later techlvl's
            enemy.Score = 250;
            enemies.Add(enemy);
        }
        /// <summary>
        /// Builds an enemy from a sprite sheet and queues it just past the right edge at a random
        /// height 100 pixels or more from either screen edge. The offset uses half the whole
        /// texture's width, not half of one frame.
        /// </summary>
        private void AddEnemy(int wid, int high, float scale, int framecount, int damage, int hp, int score, Texture2D myTex, bool isRock, int fps)
        {
            Animation enemyAnimationLocal = new Animation();
            enemyAnimationLocal.Initialize(myTex, Vector2.Zero, wid, high, framecount, fps, Color.White, scale, true);
                int value = random.Next(100, game.GraphicsDevice.Viewport.Height - 100);
                Vector2 position = new Vector2(game.GraphicsDevice.Viewport.Width + (myTex.Width / 2),
                random.Next(100, game.GraphicsDevice.Viewport.Height - 100));
                NPC enemy = new NPC();
                // value comes from its own random call, separate from the Y position. Values from
                // 201 upward give speed 4, and 100 to 200 give speed 3. For a 480-pixel-high
                // viewport, value runs from 100 to 379.
                if (value > 200)
                {
                    enemy.enemyMoveSpeed = 4;
                }
                else
                {
                    enemy.enemyMoveSpeed = 3;
                }
                // Enemies flagged as rocks override that choice with speed 8.
                if (isRock)
                {
                    enemy.enemyMoveSpeed = 8;//initial
                }
                enemy.Initialize(enemyAnimationLocal, position);
                enemy.Damage = damage;
                enemy.Health = hp;// until it is modified in the later techlvl's
                enemy.Score = score; // until it is modified in the later techlvl's
               enemies.Add(enemy);
        }
  
        
        
        /// <summary>
        /// Places the boss near the lower right: 240 pixels above the bottom and 210 pixels from
        /// the right edge by default. Level Two uses 280 and Level Five 230. The animation is given
        /// the same position and a 60 argument where AddEnemy passes fps.
        /// </summary>
        private void AddBoss(int wid, int high, float scale, int framecount, int damage, int hp, int score, Texture2D myTex)
        {
            Animation bossAnimationLocal = new Animation();
            Vector2 position = new Vector2(game.GraphicsDevice.Viewport.Width - 210,
                   game.GraphicsDevice.Viewport.Height-240);

            // boss two position changes
            if (levelMessage == "Level Two")
            {
                position = new Vector2(game.GraphicsDevice.Viewport.Width - 280,
                   game.GraphicsDevice.Viewport.Height - 240);
            }
            if (levelMessage == "Level Three")
            {
                position = new Vector2(game.GraphicsDevice.Viewport.Width - 210,
                    game.GraphicsDevice.Viewport.Height - 240);
            }
            if (levelMessage == "Level Four")
            {
                position = new Vector2(game.GraphicsDevice.Viewport.Width - 210,
                    game.GraphicsDevice.Viewport.Height - 240);
            }
            if (levelMessage == "Level Five")
            {
                position = new Vector2(game.GraphicsDevice.Viewport.Width - 230,
                    game.GraphicsDevice.Viewport.Height - 240);
            }
            bossAnimationLocal.Initialize(myTex, position, wid, high, framecount, 60, Color.White, scale, true);
           Boss boss = new Boss();

            boss.Initialize(bossAnimationLocal, position, hp, score);
            boss.Damage = damage;

            bosses.Add(boss);

         
         }
   

        /// <summary>
        /// Adds a rock just past the right edge at speed 1. Finished and the interlude spawners use
        /// it with 50 health, 5 damage and no score.
        /// </summary>
        private void AddRock(int wid, int high, float scale, int framecount, int damage, int hp, int score, Texture2D myTex)
        {
            Animation enemyAnimationLocal = new Animation();
            enemyAnimationLocal.Initialize(myTex, Vector2.Zero, wid, high, framecount, 100, Color.White, scale, true);
            random.Next(100, game.GraphicsDevice.Viewport.Height - 100);
            Vector2 position = new Vector2(game.GraphicsDevice.Viewport.Width + (myTex.Width / 2),
            random.Next(100, game.GraphicsDevice.Viewport.Height - 100));//most important thing to prevent from falling off the screen
            NPC enemy = new NPC();
            enemy.enemyMoveSpeed = 1;
            enemy.Initialize(enemyAnimationLocal, position);
            enemy.Damage = damage;
            enemy.Health = hp;// until it is modified in the later techlvl's
            enemy.Score = score; // until it is modified in the later techlvl's
            enemies.Add(enemy);
        }
        /// <summary>
        /// Runs only during a boss fight. It adds the level's boss once, fires that boss's attack
        /// when the shared spawn window opens, and handles the kill. The boss's first attack comes
        /// one window after it appears, because previousSpawnTime is set when it is added.
        /// </summary>
        private void UpdateBosses(GameTime gameTime)
        {
            if (isBoss)
            {
                if (!alreadyBossed)
                {
                    if (levelMessage == "Level One")
                    {
                        bossTex = game.Content.Load<Texture2D>(@"boss_01_sprite_list");
                        // Arguments are width, height, scale, frame count, damage, health and
                        // score. Each boss is given 1000 health and a score that grows from 15000
                        // at Level One to 40000 at Level Five.
                        AddBoss(403, 338, 1f, 8, 40, 1000, 15000, bossTex);
                        previousSpawnTime = gameTime.TotalGameTime;
                        alreadyBossed = true;
                    }
                    if (levelMessage == "Level Two")
                    {
                        bossTex = game.Content.Load<Texture2D>(@"boss_02_sprite_list");
                        AddBoss(600, 336, 1f, 6, 40, 1000, 20000, bossTex);
                        previousSpawnTime = gameTime.TotalGameTime;
                        alreadyBossed = true;
                    }

                    if (levelMessage == "Level Three")
                    {
                        bossTex = game.Content.Load<Texture2D>(@"boss_03_sprite_list");
                        AddBoss(487, 344, 1f, 6, 40, 1000, 25000, bossTex);
                        previousSpawnTime = gameTime.TotalGameTime;
                        alreadyBossed = true;
                    }
                    if (levelMessage == "Level Four")
                    {
                        bossTex = game.Content.Load<Texture2D>(@"boss_04");
                        AddBoss(417, 342, 1f, 1, 40, 1000, 30000, bossTex);
                        previousSpawnTime = gameTime.TotalGameTime;
                        alreadyBossed = true;
                    }
                    if (levelMessage == "Level Five")
                    {
                        bossTex = game.Content.Load<Texture2D>(@"boss_05_sprite_list");
                        AddBoss(469, 338, 1f, 6, 40, 1000, 40000, bossTex);
                        previousSpawnTime = gameTime.TotalGameTime;
                        alreadyBossed = true;
                    }
                }
                if (gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime)
                {
                    if (levelMessage == "Level One")
                    {
                        AddBossEnemy();
                        previousSpawnTime = gameTime.TotalGameTime;
                    }
                    if (levelMessage == "Level Two")
                    {
                        previousSpawnTime = gameTime.TotalGameTime;
                        // value runs from 1 to 99. Values 2 to 29 fire from the middle, 31 to 49
                        // from higher up and 51 to 99 from lower down. Values 1, 30 and 50 fire
                        // nothing for that window.
                        int value = random.Next(1, 100);
                        if (value > 1 && value < 30)
                        {
                            AddBoss2Bullet(new Vector2((int)bosses[0].Position.X + (int)((bosses[0].Width / 2) - bosses[0].Position.X / 4), bosses[0].Position.Y - 15)); 
                        }
                        if (value > 30 && value < 50)
                        {
                            AddBoss2Bullet(new Vector2((int)bosses[0].Position.X + (int)((bosses[0].Width / 2) - 20 - bosses[0].Position.X / 4), bosses[0].Position.Y - 65));
                        } 
                        if (value > 50 && value < 100)
                        {
                            AddBoss2Bullet(new Vector2((int)bosses[0].Position.X + (int)((bosses[0].Width / 2) - 20 - bosses[0].Position.X / 4), bosses[0].Position.Y + 35));
                        }

                    }
                    if (levelMessage == "Level Three")
                    {
                        previousSpawnTime = gameTime.TotalGameTime;
                        int value = random.Next(1, 100);
                        if (value > 1 && value < 30)
                        {
                            AddBoss2Bullet(
                                new Vector2((int)bosses[0].Position.X + (int)((bosses[0].Width / 2) - bosses[0].Position.X/4 - 100), bosses[0].Position.Y - 15));
                        }
                        if (value > 30 && value < 50)
                        {
                            AddBoss2Bullet(new Vector2((int)bosses[0].Position.X + (int)((bosses[0].Width / 2) - bosses[0].Position.X) + 60, bosses[0].Position.Y-145));
                        }
                        if (value > 50 && value < 100)
                        {
                            AddBoss2Bullet(new Vector2((int)bosses[0].Position.X + (int)((bosses[0].Width / 2) - bosses[0].Position.X) + 60, bosses[0].Position.Y + 125));
                        }
                    }
                    // Level Four only keeps the window moving. Its attack is the beam driven by
                    // beamClock in Draw.
                    if (levelMessage == "Level Four")
                    {
                        previousSpawnTime = gameTime.TotalGameTime;                      
                    }
                    if (levelMessage == "Level Five")
                    {
                        previousSpawnTime = gameTime.TotalGameTime;
                        int value = random.Next(1, 100);
                        if (value > 1 && value < 30)
                        {
                            
                            AddBoss2Bullet(new Vector2((int)bosses[0].Position.X + (int)((bosses[0].Width / 2) - bosses[0].Position.X / 4 - 10), bosses[0].Position.Y - 55));
                        }
                        if (value > 30 && value < 50)
                        {
                            AddBoss2Bullet(new Vector2((int)bosses[0].Position.X + (int)((bosses[0].Width / 2) - 60 - bosses[0].Position.X / 2) - 50, bosses[0].Position.Y - 45));
                        }
                        // The lowest band fires two bullets at once, so about half of Level Five's
                        // shots come in pairs.
                        if (value > 50 && value < 100)
                        {
                            AddBoss2Bullet(new Vector2((int)bosses[0].Position.X + (int)((bosses[0].Width / 2) - bosses[0].Position.X / 4 - 10), bosses[0].Position.Y + 55));
                            AddBoss2Bullet(new Vector2((int)bosses[0].Position.X + (int)((bosses[0].Width / 2) - 60 - bosses[0].Position.X / 2) - 50, bosses[0].Position.Y + 45));
                        }
                    }
                }
                // The kill handling runs before the boss is updated or removed. levelClock was stopped and
                // reset when the boss was triggered, so levelClock.Start here times the 30 s interlude from
                // zero. Finished has no branch that reads levelClock.
                for (int i = 0; i < bosses.Count; i++)
                {
                    if (bosses[i].Health <= 0)
                    {
                        if (levelMessage == "Level One")
                        {
                            levelMessage = "Level Z";
                        }
                        else if (levelMessage == "Level Two")
                        {
                            levelMessage = "Level Z2";
                            // From Level Two on, the interlude shows the next level's art as its
                            // background. The 5 s block swaps it back to the plain background when
                            // that level starts.
                            mainBackground = game.Content.Load<Texture2D>(@"level_03");
                        }
                        else if (levelMessage == "Level Three")
                        {
                            levelMessage = "Level Z3";
                            mainBackground = game.Content.Load<Texture2D>(@"level_04");
                        }
                        else if (levelMessage == "Level Four")
                        {
                            levelMessage = "Level Z4";
                            mainBackground = game.Content.Load<Texture2D>(@"level_05");
                        }
                        else if (levelMessage == "Level Five")
                        {
                            // Finished has no timer branch and no boss. The game then runs the
                            // Finished spawn table until the player dies or exits.
                            levelMessage = "Finished";
                        }

                        newLevel = true;
                        isBoss = false;
                        // AddExplosion reads explosionTexture when it is called, so the standard
                        // sheet is reloaded before the boss explosion is queued.
                        explosionTexture = game.Content.Load<Texture2D>(@"explosion");
                        AddExplosion(bosses[i].Position);
                        explosionSound.Play(0.2f, 0f, 0f);
                        bosses[i].Active = false;
                        levelClock.Start();
                    }
                    // The boss update and its removal are each wrapped in an empty catch, so an
                    // exception in either step skips it silently for that call.
                    try
                    {
                        bosses[i].Update(gameTime);
                    }
                    catch { }
                    try
                    {
                        if (bosses[i].Active == false || bosses[i].Health <= 0)
                        {
                            bosses.RemoveAt(i);
                            isBoss = false;
                        }
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// Runs the shield timer, spawns by stage and score, then walks enemies from the end. On
        /// that walk it scores and explodes dead ones, updates each one and removes inactive ones.
        /// Walking backwards lets RemoveAt shrink the list without skipping the next entry.
        /// </summary>
        private void UpdateEnemies(GameTime gameTime)
        {
            // ticks stays 0 until a shield pickup sets it to 1, so the 200 check below is only
            // reached through a shield.
            if (ticks >= 1)
            {
                ticks++;
            }
            if (ticks == 200)
            {
                ticks = 0;
                Texture2D shipTexture = null;
                // When the shield expires, the ship sheet is chosen by the same 50 health rule as
                // in Update.
                if (player.Health < 50)
                {
                        shipTexture = game.Content.Load<Texture2D>(@"ship_glow_red");
                        playerAnimation.Initialize(shipTexture, Vector2.Zero, 143, 85, 0, 30, Color.White, 1f, true);
                }
                else
                {
                    
                        shipTexture = game.Content.Load<Texture2D>(@"shipAnimation_adjusted");
                        playerAnimation.Initialize(shipTexture, Vector2.Zero, 141, 85, 7, 200, Color.White, 1f, true);
                }
                isShield = false;
            }
            if (score >= 0 && levelMessage == "Level One")
            {
                // From 6000 points each open window also adds a fast enemy, which the isRock flag
                // sets to speed 8. It does not reset previousSpawnTime, so the wave below still
                // spawns in the same call.
                if (score >= 6000 && gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime)
                {
                    //wid, high,framecount, damage, hp, score, *myTex*
                    AddEnemy(75, 61, .5f, 4, 15, 5, 200, enemyTexture[2], true, 60);
                }
                if (score >= 1500)
                {
                    // speed is set to 4 on every call in this state, replacing whatever value it
                    // held.
                    speed = 4f;
                    if (gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime)
                    {
                        previousSpawnTime = gameTime.TotalGameTime;
			    AddEnemy(213, 213, .5f, 7, 10, 25, 150, enemyTexture[1], false, 60);
                        AddEnemy(200, 200, .5f, 7, 5, 15, 100, enemyTexture[0], false, 60);
                       
                    }
                }
                else
                {
                    if (gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime)
                    {
			   
                        previousSpawnTime = gameTime.TotalGameTime;
			    AddEnemy(200, 200, .5f, 7, 10, 15, 100, enemyTexture[0], false, 60);
                       
                    }

                }
            }
            else if (score >= 0 && levelMessage == "Level Two")
            {
                // Above 22000 points an extra small enemy joins each window, again without
                // resetting it, so the wave below still spawns in the same call.
                if (score > 22000 && gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime)
                {
                    AddEnemy(97, 107, .5f, 4, 10, 15, 350, enemyTexture[6], false, 60);
                }
                if (score > 15000)
                {
                    if (gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime)
                    {     previousSpawnTime = gameTime.TotalGameTime;

                        AddEnemy(150, 152, .5f, 5, 20, 15, 250, enemyTexture[4], false, 100);
                        AddEnemy(177, 213, .5f, 5, 20, 15, 300, enemyTexture[5], false, 100);
                    }
                }
                else
                {
                    if (gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime)
                    {
			 
                        previousSpawnTime = gameTime.TotalGameTime;
                        AddEnemy(150, 152, .5f, 5, 20, 15, 250, enemyTexture[4], false, 100);
                    }
                }
            }
            else if (score >= 0 && levelMessage == "Level Three")
            {
                // Score is above zero on arrival, since Level Two needs 45000. Each window
                // therefore spawns all three Level Three enemies and resets previousSpawnTime
                // before the later checks run.
                if (score > 0 && gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime)
                {
                    previousSpawnTime = gameTime.TotalGameTime;
                    //wid, high, d, framecount, damage, health, score, *myTex*, is it a rock or not
                    AddEnemy(152, 152, .5f, 4, 20, 20, 400, enemyTexture[7], false, 60);
                    AddEnemy(152, 152, .5f, 5, 20, 20, 450, enemyTexture[8], false, 60);
                    AddEnemy(152, 152, .5f, 5, 20, 20, 500, enemyTexture[9], false, 60);
                }
                if (score > 30000)
                {
                    if (gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime)
                    {
			 
                        previousSpawnTime = gameTime.TotalGameTime;
                        //wid, high, d, framecount, damage, health, score, *myTex*
                        AddEnemy(152, 152, .5f, 4, 20, 15, 400, enemyTexture[7], false, 60);
                        AddEnemy(152, 152, .5f, 5, 20, 15, 450, enemyTexture[8], false, 60);
                    }
                }
                else
                {
                    if (gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime)
                    {
			 
                        previousSpawnTime = gameTime.TotalGameTime;
                        //wid, high,d, framecount, damage, health, score, *myTex*
                        AddEnemy(152, 152, .5f, 4, 20, 15, 400, enemyTexture[7], false, 60);
                    }
                }
            }
            else if (score >= 0 && levelMessage == "Level Four")
            {
                // Level Four follows the same pattern with its own three enemies. The third has 20
                // health, and the first two have 25.
                if (score > 0 && gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime)
                {
                    previousSpawnTime = gameTime.TotalGameTime;
                    //wid, high, d, framecount, damage, health, score, *myTex*
                    AddEnemy(152, 152, .5f, 4, 20, 25, 550, enemyTexture[10], false, 60);
                    AddEnemy(152, 152, .5f, 5, 20, 25, 600, enemyTexture[11], false, 60);
                    AddEnemy(152, 152, .5f, 5, 20, 20, 650, enemyTexture[12], false, 60);
                }
                if (score > 30000)
                {
                    if (gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime)
                    {
			 
                        previousSpawnTime = gameTime.TotalGameTime;
                        //wid, high,d, framecount, damage, health, score, *myTex*
                        AddEnemy(152, 152, .5f, 4, 20, 15, 550, enemyTexture[10], false, 60);
                        AddEnemy(152, 152, .5f, 5, 20, 15, 600, enemyTexture[11], false, 60);
                    }
                }
                else
                {
                    if (gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime)
                    {
			 
                        previousSpawnTime = gameTime.TotalGameTime;
                        //wid, high,d, framecount, damage, health, score, *myTex*
                        AddEnemy(152, 152, .5f, 4, 20, 15, 550, enemyTexture[10], false, 60);
                    }
                }
            }
            else if (score >= 0 && levelMessage == "Level Five")
            {
                // The Level Five wave carries 30, 20 and 25 health and scores 650, 700 and 750.
                if (score > 0 && gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime)
                {
                    previousSpawnTime = gameTime.TotalGameTime;
                    //wid, high, d, framecount, damage, health, score, *myTex*
                    AddEnemy(152, 152, .5f, 6, 20, 30, 650, enemyTexture[13], false, 60);
                    AddEnemy(152, 152, .5f, 2, 20, 20, 700, enemyTexture[14], false, 60);
                    AddEnemy(152, 152, .5f, 5, 20, 25, 750, enemyTexture[15], false, 60);
                }
                if (score > 30000)
                {
                    if (gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime)
                    {
			 
                        previousSpawnTime = gameTime.TotalGameTime;
                        //wid, high,d, framecount, damage, health, score, *myTex*
                        AddEnemy(152, 152, .5f, 6, 20, 15, 650, enemyTexture[13], false, 60);
                        AddEnemy(152, 152, .5f, 2, 20, 15, 700, enemyTexture[14], false, 60);
                    }
                }
                else
                {
                    if (gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime)
                    {
			 
                        previousSpawnTime = gameTime.TotalGameTime;
                        //wid, high,d, framecount, damage, health, score, *myTex*
                        AddEnemy(152, 152, .5f, 6, 20, 15, 650, enemyTexture[12], false, 60);
                    }
                }
            }
            else if (levelMessage == "Finished")
            {

                // value runs from 100 to 1999. Bands 101–179, 201–269, 281–349 and 701–799 send
                // mixed waves. Values 100 to 109 also try a rock, but the 101–109 part of that
                // range reaches the wave test only after the rock has reset the window, so no wave
                // follows there.
                int value = random.Next(100, 2000);
                if (value < 110)
                {
                    if (gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime)
                    {

                        previousSpawnTime = gameTime.TotalGameTime;
                        AddRock(61, 61, .5f, 8, 5, 50, 0, enemyTexture[3]);
                    }
                }
                if (value > 100 && value < 180)
                {
                    if (gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime)
                    {
			 
                        previousSpawnTime = gameTime.TotalGameTime;
                        //wid, high,d, framecount, damage, health, score, *myTex*
                        AddEnemy(200, 200, .5f, 7, 10, 40, 1000, enemyTexture[0], false, 60);
                        AddEnemy(152, 152, .5f, 4, 10, 25, 1220, enemyTexture[7], false, 60);
                        AddEnemy(152, 152, .5f, 5, 10, 40, 1320, enemyTexture[8], false, 60);
                        AddEnemy(152, 152, .5f, 5, 10, 20, 1430, enemyTexture[9], false, 60);
                    }
                }
                if (value < 270 && value > 200)
                {
                    if (gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime)
                    {
			 
                        previousSpawnTime = gameTime.TotalGameTime;
                        //wid, high,d, framecount, damage, health, score, *myTex*
                        AddEnemy(213, 213, .5f, 7, 20, 25, 150, enemyTexture[1], false, 60);
                        AddEnemy(75, 61, .5f, 4, 30, 5, 250, enemyTexture[2], true, 60);
                        AddEnemy(97, 107, .5f, 4, 10, 15, 100, enemyTexture[6], false, 60);
                    }
                }
                if (value < 350 && value > 280)
                {
                    if (gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime)
                    {
			 
                        previousSpawnTime = gameTime.TotalGameTime;
                        //wid, high,d, framecount, damage, health, score, *myTex*
                        AddEnemy(97, 107, .5f, 4, 10, 15, 100, enemyTexture[6], false, 60);
                        AddEnemy(150, 152, .5f, 5, 10, 15, 100, enemyTexture[4], false, 100);
                        AddEnemy(177, 213, .5f, 5, 10, 15, 100, enemyTexture[5], false, 100);
                        AddEnemy(152, 152, .5f, 5, 10, 15, 100, enemyTexture[15], false, 60);
                    }
                }
                if (value < 800 && value > 700)
                {
                    if (gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime)
                    {
			 
                        previousSpawnTime = gameTime.TotalGameTime;
                        //wid, high,d, framecount, damage, health, score, *myTex*
                        AddEnemy(152, 152, .5f, 4, 10, 15, 100, enemyTexture[10], false, 60);
                        AddEnemy(152, 152, .5f, 5, 10, 15, 100, enemyTexture[11], false, 60);
                        AddEnemy(152, 152, .5f, 5, 10, 15, 100, enemyTexture[12], false, 60);
                        AddEnemy(152, 152, .5f, 6, 10, 15, 100, enemyTexture[13], false, 60);
                        AddEnemy(152, 152, .5f, 2, 10, 15, 100, enemyTexture[14], false, 60);
                    }
                }
                else
                {
                    // This else pairs only with the 701–799 test, so every value outside that band
                    // reaches it. It adds a rock whenever no earlier block in this call has
                    // already reset the window.
                    if (gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime)
                    {
                        previousSpawnTime = gameTime.TotalGameTime;
                        AddRock(61, 61, .5f, 8, 5, 50, 0, enemyTexture[3]);
                    }
                }
            }

            else
            {
                // In the Z interludes only rocks come. Values 100 to 179 out of 100 to 499, a 20
                // percent chance per call, spawn one once the window is open.
                int value = random.Next(100, 500);
                if (value < 180)
                {
                    if (gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime)
                    {

                        previousSpawnTime = gameTime.TotalGameTime;
                        AddRock(61, 61, .5f, 8, 5, 50, 0, enemyTexture[3]);
                    }
                }
            }


            for (int i = enemies.Count - 1; i >= 0; i--)
            {
                try
                {
                    // Dead enemies give their score and an explosion here. An entry leaves the
                    // list only once Update has left its Active flag false.
                    if (enemies[i].Health <= 0)
                    {
                        // drop runs from 0 to 49, and 19, 20 and 21 grant 10 health with a blue
                        // explosion. That is a 6 percent chance per kill.
                        int drop = random.Next(50);
                        score += enemies[i].Score;
                        if (drop > 18 && drop < 22)
                        {
                            player.Health += 10;
                            // AddExplosion reads explosionTexture when called, so the field is
                            // switched to the blue sheet for one explosion and then set back.
                            explosionTexture = game.Content.Load<Texture2D>(@"Blue_explosion");
                            AddExplosion(enemies[i].Position);
                            explosionSound.Play(0.2f, 0f, 0f);
                            explosionTexture = game.Content.Load<Texture2D>(@"explosion");
                        }
                        else
                        {
                            AddExplosion(enemies[i].Position);
                            explosionSound.Play(0.2f, 0f, 0f);
                        }
                    }

                    try
                    {
                        enemies[i].Update(gameTime);
                    }
                    catch { }
                    try
                    {
                        if (enemies[i].Active == false)
                        {

                            enemies.RemoveAt(i);
                        }
                    }
                    catch { }
                }
                catch { }
            }
        }
        /// <summary>
        /// Builds the ship's box and, during a boss fight, checks the level's boss shapes. It then
        /// checks the ship against enemies, both weapons against enemies, and both weapons against
        /// power-ups. It only sets Health, Damage effects and Active flags; the list updates called
        /// later in Update do the removal.
        /// </summary>
        private void UpdateCollision()
        {

            // The ship's box is half the ship's width wide, starts 5 pixels right of its position
            // and is raised 28 pixels.
            Rectangle rectangle1 = new Rectangle((int)player.Position.X + 5,
            (int)player.Position.Y - 28,
            player.Width / 2,
            player.Height);

            Rectangle rectangle2, rectangle3, projectileRect;
            if (isBoss)
            {
                if (levelMessage == "Level One")
                {
                    for (int i = 0; i < bosses.Count; i++)
                    {
                        // Level One's contact box is the boss's top-left quarter, starting at its
                        // position.
                        rectangle3 = new Rectangle((int)bosses[i].Position.X,
                        (int)bosses[i].Position.Y,
                        bosses[i].Width/2/2,
                        bosses[i].Height/2/2);
                        if (rectangle1.Intersects(rectangle3))
                        {
                            if (!isShield)
                            {
                                // Touching the Level One or Level Four boss drops health straight
                                // to zero and deactivates the player unless shielded.
                                player.Health = player.Health - player.Health;
                                player.Active = false;
                            }
                        }

                    }
                    for (int i = 0; i < projectiles.Count; i++)
                    {
                        for (int j = 0; j < bosses.Count; j++)
                        {
                            projectileRect = new Rectangle((int)projectiles[i].Position.X - 10,
            (int)projectiles[i].Position.Y + 22,
            projectiles[i].Width,
            projectiles[i].Height);
                            // The hit box moves with the boss's X. A boss 400 wide at X 600 gives
                            // 600 + (int)(200 - 200) = 600. It is the boss's full width and a
                            // little under half its height, raised by a quarter of its height.
                            rectangle3 = new Rectangle((int)bosses[j].Position.X + (int)(bosses[j].Width / 2 - bosses[j].Position.X / 3),
            (int)bosses[j].Position.Y - bosses[j].Height / 2 / 2 ,
            bosses[j].Width ,
            bosses[j].Height / 2 - 10);
                            if (projectileRect.Intersects(rectangle3))
                            {
                                bosses[j].Health -= projectiles[i].Damage;
                                AddExplosion(projectiles[i].Position);
                                projectiles[i].Active = false;
                            }
                        }
                    }
                    for (int i = 0; i < projectiles2.Count; i++)
                    {
                        for (int j = 0; j < bosses.Count; j++)
                        {
                            projectileRect = new Rectangle((int)projectiles2[i].Position.X - 30,
        (int)projectiles2[i].Position.Y - 40,
        projectiles2[i].Width,
        projectiles2[i].Height);
                            rectangle3 = new Rectangle((int)bosses[j].Position.X + (int)(bosses[j].Width / 2 - bosses[j].Position.X / 3),
            (int)bosses[j].Position.Y - bosses[j].Height / 2 / 2,
        bosses[j].Width ,
        bosses[j].Height / 2 - 10);
                            if (projectileRect.Intersects(rectangle3))
                            {
                                bosses[j].Health -= projectiles2[i].Damage;
                                AddExplosion(projectiles2[i].Position);
                                projectiles2[i].Active = false;
                            }
                        }
                    }
                }
                //Level 2 load
                if (levelMessage == "Level Two")
                {
                    // Levels Two, Three and Five use fixed screen boxes built from title-safe X.
                    // rect4 is a 50 by 50 weak point, rect5 and rect6 are thin bars, and rect7 and
                    // rect8 are blocks. With a title-safe X of 40, Level Two's weak point sits at
                    // (360, 90).
                    Rectangle rect4 = new Rectangle(game.GraphicsDevice.Viewport.TitleSafeArea.X * 9, (game.GraphicsDevice.Viewport.TitleSafeArea.X * 3) - 30, 50, 50);
                    Rectangle rect5 = new Rectangle((game.GraphicsDevice.Viewport.TitleSafeArea.X * 6) - 15, -175, 5, 400);
                    Rectangle rect6 = new Rectangle((game.GraphicsDevice.Viewport.TitleSafeArea.X * 6) - 15, 250, 5, 400);
                    Rectangle rect7 = new Rectangle((game.GraphicsDevice.Viewport.TitleSafeArea.X * 5), -150, 150, 300);
                    Rectangle rect8 = new Rectangle((game.GraphicsDevice.Viewport.TitleSafeArea.X * 5), 330, 150, 300);
                    for (int i = 0; i < bosses.Count; i++)
                    {
                        // Touching any barrier pushes the ship left by speed, once for each boss
                        // in the list.
                        if (rectangle1.Intersects(rect5) || rectangle1.Intersects(rect6) || rectangle1.Intersects(rect7) || rectangle1.Intersects(rect8))
                        {
                            player.Position.X -= speed;
                        }
                    }
                    for (int i = 0; i < projectiles.Count; i++)
                    {
                        for (int j = 0; j < bosses.Count; j++)
                        {
                            projectileRect = new Rectangle((int)projectiles[i].Position.X - 10,
            (int)projectiles[i].Position.Y + 22,
            projectiles[i].Width,
            projectiles[i].Height);
                            // A shot that touches a barrier is stopped. Only shots that reach
                            // rect4 take health from the boss.
                            if (projectileRect.Intersects(rect5) || projectileRect.Intersects(rect6) || projectileRect.Intersects(rect7) || projectileRect.Intersects(rect8))
                            {
                                projectiles[i].Active = false;
                            }
                            if (projectileRect.Intersects(rect4))
                            {
                                bosses[j].Health -= projectiles[i].Damage;
                                AddExplosion(projectiles[i].Position);
                                projectiles[i].Active = false;
                            }
                        }
                    }
                    for (int i = 0; i < projectiles2.Count; i++)
                    {
                        for (int j = 0; j < bosses.Count; j++)
                        {
                            projectileRect = new Rectangle((int)projectiles2[i].Position.X - 30,
            (int)projectiles2[i].Position.Y - 40,
            projectiles2[i].Width,
            projectiles2[i].Height);
                            if (projectileRect.Intersects(rect5) || projectileRect.Intersects(rect6) || projectileRect.Intersects(rect7) || projectileRect.Intersects(rect8))
                            {
                                projectiles2[i].Active = false;
                            }
                            if (projectileRect.Intersects(rect4))
                            {
                                bosses[j].Health -= projectiles2[i].Damage;
                                AddExplosion(projectiles2[i].Position);
                                projectiles2[i].Active = false;
                            }
                        }
                    }
                    // Boss bullets are used up on contact either way. Only an unshielded ship
                    // loses the bullet's Damage.
                    for (int i = 0; i < boss2Bullets.Count; i++)
                    {
                        Rectangle rect9 = new Rectangle((int)boss2Bullets[i].Position.X,
            (int)boss2Bullets[i].Position.Y,
                            boss2Bullets[i].Width,
                            boss2Bullets[i].Height
                            );
                        if (rect9.Intersects(rectangle1))
                        {
                            if (!isShield)
                            {
                                player.Health -= boss2Bullets[i].Damage;
                                boss2Bullets[i].Active = false;
                                AddExplosion(boss2Bullets[i].Position);
                            }
                            else
                            {
                                boss2Bullets[i].Active = false;
                                AddExplosion(boss2Bullets[i].Position);
                            }
                        }
                    }
                }
                //level 3 load
                if (levelMessage == "Level Three")
                {
                    Rectangle rect4 = new Rectangle(game.GraphicsDevice.Viewport.TitleSafeArea.X * 8, (game.GraphicsDevice.Viewport.TitleSafeArea.X * 3) - 30, 50, 50);
                    Rectangle rect5 = new Rectangle((game.GraphicsDevice.Viewport.TitleSafeArea.X * 7) - 25, -175, 5, 400);
                    Rectangle rect6 = new Rectangle((game.GraphicsDevice.Viewport.TitleSafeArea.X * 7) - 25, 250, 5, 400);
                    Rectangle rect7 = new Rectangle((game.GraphicsDevice.Viewport.TitleSafeArea.X * 5), -150, 150, 300);
                    Rectangle rect8 = new Rectangle((game.GraphicsDevice.Viewport.TitleSafeArea.X * 5), 330, 150, 300);
                    for (int i = 0; i < bosses.Count; i++)
                    {
                        if (rectangle1.Intersects(rect5) || rectangle1.Intersects(rect6) || rectangle1.Intersects(rect7) || rectangle1.Intersects(rect8))
                        {
                            player.Position.X -= speed;
                        }
                    }
                    for (int i = 0; i < projectiles.Count; i++)
                    {
                        for (int j = 0; j < bosses.Count; j++)
                        {
                            projectileRect = new Rectangle((int)projectiles[i].Position.X - 10,
            (int)projectiles[i].Position.Y + 22,
            projectiles[i].Width,
            projectiles[i].Height);
                            if (projectileRect.Intersects(rect5) || projectileRect.Intersects(rect6) || projectileRect.Intersects(rect7) || projectileRect.Intersects(rect8))
                            {
                                projectiles[i].Active = false;
                            }
                            if (projectileRect.Intersects(rect4))
                            {
                                bosses[j].Health -= projectiles[i].Damage;
                                AddExplosion(projectiles[i].Position);
                                projectiles[i].Active = false;
                            }
                        }
                    }
                    for (int i = 0; i < projectiles2.Count; i++)
                    {
                        for (int j = 0; j < bosses.Count; j++)
                        {
                            projectileRect = new Rectangle((int)projectiles2[i].Position.X - 30,
            (int)projectiles2[i].Position.Y - 40,
            projectiles2[i].Width,
            projectiles2[i].Height);
                            if (projectileRect.Intersects(rect5) || projectileRect.Intersects(rect6) || projectileRect.Intersects(rect7) || projectileRect.Intersects(rect8))
                            {
                                projectiles2[i].Active = false;
                            }
                            if (projectileRect.Intersects(rect4))
                            {
                                bosses[j].Health -= projectiles2[i].Damage;
                                AddExplosion(projectiles2[i].Position);
                                projectiles2[i].Active = false;
                            }
                        }
                    }
                    for (int i = 0; i < boss2Bullets.Count; i++)
                    {
                        Rectangle rect9 = new Rectangle((int)boss2Bullets[i].Position.X,
            (int)boss2Bullets[i].Position.Y,
                            boss2Bullets[i].Width,
                            boss2Bullets[i].Height
                            );
                        if (rect9.Intersects(rectangle1))
                        {
                            if (!isShield)
                            {
                                player.Health -= boss2Bullets[i].Damage;
                                boss2Bullets[i].Active = false;
                                AddExplosion(boss2Bullets[i].Position);
                            }
                            else
                            {
                                boss2Bullets[i].Active = false;
                                AddExplosion(boss2Bullets[i].Position);
                            }
                        }
                    }
                }
                //Level four 
                if (levelMessage == "Level Four")
                {
                    for (int i = 0; i < bosses.Count; i++)
                    {
                        // Level Four's contact box uses the boss texture's full width and half its
                        // height, raised by the boss's height.
                        Rectangle rectBoss = new Rectangle((int)bosses[i].Position.X + (int)(bosses[i].Width / 2 - bosses[i].Position.X / 2),
                        (int)bosses[i].Position.Y - bosses[i].Height,
                        bossTex.Width,
                        bossTex.Height / 2);
                        if (rectangle1.Intersects(rectBoss))
                        {
                            if (!isShield)
                            {
                                player.Health = player.Health - player.Health;
                                player.Active = false;
                            }
                        }

                    }
                    for (int i = 0; i < projectiles.Count; i++)
                    {
                        for (int j = 0; j < bosses.Count; j++)
                        {
                            projectileRect = new Rectangle((int)projectiles[i].Position.X - 10,
                            (int)projectiles[i].Position.Y + 22,
                            projectiles[i].Width,
                            projectiles[i].Height);
                            // Level Four's hit strip is one sixteenth of the boss height tall,
                            // raised by a thirty-second of it, the same band the beam uses in
                            // Draw.
                            rectangle2 = new Rectangle((int)bosses[j].Position.X + (int)(bosses[j].Width / 2 - bosses[j].Position.X / 2),
                            (int)bosses[j].Position.Y - (bosses[j].Height / 2 / 2/2/2/2),
                            bosses[j].Width,
                            bosses[j].Height / 2/2/2/2 );
                            if (projectileRect.Intersects(rectangle2))
                            {
                                bosses[j].Health -= projectiles[i].Damage;
                                AddExplosion(projectiles[i].Position);
                                projectiles[i].Active = false;
                            }
                        }
                    }
                    for (int i = 0; i < projectiles2.Count; i++)
                    {
                        for (int j = 0; j < bosses.Count; j++)
                        {
                            projectileRect = new Rectangle((int)projectiles2[i].Position.X - 30,
                            (int)projectiles2[i].Position.Y - 40,
                            projectiles2[i].Width,
                            projectiles2[i].Height);
                            rectangle2 = new Rectangle((int)bosses[j].Position.X + (int)(bosses[j].Width / 2 - bosses[j].Position.X / 2),
                            (int)bosses[j].Position.Y - bosses[j].Height / 2 / 2 / 2 / 2 / 2,
                            bosses[j].Width,
                            bosses[j].Height / 2 / 2 / 2 / 2);
                            if (projectileRect.Intersects(rectangle2))
                            {
                                bosses[j].Health -= projectiles2[i].Damage;
                                AddExplosion(projectiles2[i].Position);
                                projectiles2[i].Active = false;
                            }
                        }
                    }
                }
                //Level five 
                if (levelMessage == "Level Five")
                {
                    Rectangle rect4 = new Rectangle(game.GraphicsDevice.Viewport.TitleSafeArea.X * 9, (game.GraphicsDevice.Viewport.TitleSafeArea.X * 3) - 50, 50, 50);
                    Rectangle rect5 = new Rectangle((game.GraphicsDevice.Viewport.TitleSafeArea.X * 7) - 25, -175, 5, 400);
                    Rectangle rect6 = new Rectangle((game.GraphicsDevice.Viewport.TitleSafeArea.X * 7) - 25, 250, 5, 400);
                    Rectangle rect7 = new Rectangle((game.GraphicsDevice.Viewport.TitleSafeArea.X * 5), -150, 150, 300);
                    Rectangle rect8 = new Rectangle((game.GraphicsDevice.Viewport.TitleSafeArea.X * 5), 330, 150, 300);
                    for (int i = 0; i < bosses.Count; i++)
                    {
                        if (rectangle1.Intersects(rect5) || rectangle1.Intersects(rect6) || rectangle1.Intersects(rect7) || rectangle1.Intersects(rect8))
                        {
                            player.Position.X -= speed;
                        }
                    }
                    for (int i = 0; i < projectiles.Count; i++)
                    {
                        for (int j = 0; j < bosses.Count; j++)
                        {
                            projectileRect = new Rectangle((int)projectiles[i].Position.X - 10,
            (int)projectiles[i].Position.Y + 22,
            projectiles[i].Width,
            projectiles[i].Height);
                            if (projectileRect.Intersects(rect5) || projectileRect.Intersects(rect6) || projectileRect.Intersects(rect7) || projectileRect.Intersects(rect8))
                            {
                                projectiles[i].Active = false;
                            }
                            if (projectileRect.Intersects(rect4))
                            {
                                bosses[j].Health -= projectiles[i].Damage;
                                AddExplosion(projectiles[i].Position);
                                projectiles[i].Active = false;
                            }
                        }
                    }
                    for (int i = 0; i < projectiles2.Count; i++)
                    {
                        for (int j = 0; j < bosses.Count; j++)
                        {
                            projectileRect = new Rectangle((int)projectiles2[i].Position.X - 30,
            (int)projectiles2[i].Position.Y - 40,
            projectiles2[i].Width,
            projectiles2[i].Height);
                            if (projectileRect.Intersects(rect5) || projectileRect.Intersects(rect6) || projectileRect.Intersects(rect7) || projectileRect.Intersects(rect8))
                            {
                                projectiles2[i].Active = false;
                            }
                            if (projectileRect.Intersects(rect4))
                            {
                                bosses[j].Health -= projectiles2[i].Damage;
                                AddExplosion(projectiles2[i].Position);
                                projectiles2[i].Active = false;
                            }
                        }
                    }
                    for (int i = 0; i < boss2Bullets.Count; i++)
                    {
                        Rectangle rect9 = new Rectangle((int)boss2Bullets[i].Position.X,
            (int)boss2Bullets[i].Position.Y,
                            boss2Bullets[i].Width,
                            boss2Bullets[i].Height
                            );
                        if (rect9.Intersects(rectangle1))
                        {
                            if (!isShield)
                            {
                                player.Health -= boss2Bullets[i].Damage;
                                boss2Bullets[i].Active = false;
                                AddExplosion(boss2Bullets[i].Position);
                            }
                            else
                            {
                                boss2Bullets[i].Active = false;
                                AddExplosion(boss2Bullets[i].Position);
                            }
                        }
                    }
                }
            }

            // enemy check
            for (int i = 0; i < enemies.Count; i++)
            {
                // Enemy boxes are shrunk around the position. A 100 by 100 enemy at (500, 300)
                // gives a box at (479, 279) that is 35 wide and 50 high.
                rectangle2 = new Rectangle((int)enemies[i].Position.X - enemies[i].Width / 3 + ((enemies[i].Width/2)/2/2),
                (int)enemies[i].Position.Y - enemies[i].Height / 3 +((enemies[i].Height/2)/2/2),
                enemies[i].Width / 2 - 15,
                enemies[i].Height / 2);
                if (rectangle1.Intersects(rectangle2))
                {
                    if (!isShield)
                    {
                        player.Health -= enemies[i].Damage;
                    }
                    // Contact kills the enemy even when the shield blocks the damage, and
                    // UpdateEnemies scores it on the next call.
                    enemies[i].Health = 0;
                    if (player.Health <= 0)
                    {
                        player.Active = false;
                    }
                }

            }
            for (int i = 0; i < projectiles.Count; i++)
            {
                for (int j = 0; j < enemies.Count; j++)
                {
                    projectileRect = new Rectangle((int)projectiles[i].Position.X - 10,
                    (int)projectiles[i].Position.Y + 22,
                    projectiles[i].Width,
                    projectiles[i].Height);
                    rectangle2 = new Rectangle((int)enemies[j].Position.X - enemies[j].Width / 3 + ((enemies[j].Width / 2) / 2 / 2),
                    (int)enemies[j].Position.Y - enemies[j].Height / 3 + ((enemies[j].Height / 2) / 2 / 2),
                    enemies[j].Width / 2 - 15,
                    enemies[j].Height / 2);
                    if (projectileRect.Intersects(rectangle2))
                    {
                        // An A shot that reaches an enemy already at zero health marks it inactive
                        // instead of subtracting more. The inner loop carries on after the shot is
                        // stopped, so one shot can still hit several enemies in the same call.
                        if (enemies[j].Health <= 0)
                        {
                            enemies[j].Active = false;
                        }
                        else
                        {
                            enemies[j].Health -= projectiles[i].Damage;
                        }
                        projectiles[i].Active = false;
                    }
                }
            }
            for (int i = 0; i < projectiles2.Count; i++)
            {
                for (int j = 0; j < enemies.Count; j++)
                {
                    projectileRect = new Rectangle((int)projectiles2[i].Position.X - 30,
                    (int)projectiles2[i].Position.Y - 40,
                    projectiles2[i].Width,
                    projectiles2[i].Height);
                    rectangle2 = new Rectangle((int)enemies[j].Position.X - enemies[j].Width / 3 + ((enemies[j].Width / 2) / 2 / 2),
                    (int)enemies[j].Position.Y - enemies[j].Height / 3 + ((enemies[j].Height / 2) / 2 / 2),
                    enemies[j].Width / 2 - 15,
                    enemies[j].Height / 2);
                    if (projectileRect.Intersects(rectangle2))
                    {

                        // X shots only subtract damage. An enemy at zero health is left for
                        // UpdateEnemies to score and remove.
                        enemies[j].Health -= projectiles2[i].Damage;
                        projectiles2[i].Active = false;
                    }
                }
            }

            // power up check
            for (int i = 0; i < projectiles.Count; i++)
            {
                for (int j = 0; j < PowerUps.Count; j++)
                {
                    projectileRect = new Rectangle((int)projectiles[i].Position.X - 10,
                    (int)projectiles[i].Position.Y + 22,
                    projectiles[i].Width,
                    projectiles[i].Height);
                    rectangle2 = new Rectangle((int)PowerUps[j].Position.X - PowerUps[j].Width / 3 + ((PowerUps[j].Width / 2) / 2 / 2),
                    (int)PowerUps[j].Position.Y - PowerUps[j].Height / 3 + ((PowerUps[j].Height / 2) / 2 / 2),
                    PowerUps[j].Width / 2 - 15,
                    PowerUps[j].Height / 2);
                    if (projectileRect.Intersects(rectangle2))
                    {
                        // Shooting a Shield switches to the glow sheet, sets isShield and starts
                        // the tick timer at 1.
                        if (PowerUps[j]._powerupType == "Shield")
                        {
                            Texture2D shipTexture = game.Content.Load<Texture2D>(@"ship_glow");
                            playerAnimation.Initialize(shipTexture, Vector2.Zero, 143, 85, 1, 300, Color.White, 1f, true);
                            isShield = true;
                            ticks = 1;
                        }
                        // Only A shots apply BulletSpeed, BulletPower and ShipSpeed. X shots grant
                        // just the Shield, though both weapons consume the power-up and add 500
                        // points.
                        if (PowerUps[j]._powerupType == "BulletSpeed" && shootingSpeed > .05f)
                        {
                            // The decrement is written into shootingSpeed and fireTime together.
                            // One pickup from .25 gives a .247 s gap.
                            fireTime = TimeSpan.FromSeconds(shootingSpeed -= .003f);
                        }
                        if (PowerUps[j]._powerupType == "BulletPower")
                        {
                            player.PlayerDamage++;
                        }
                        if (PowerUps[j]._powerupType == "ShipSpeed")
                        {
                            speed += .1f;
                         }
                        PowerUps[j].Active = false;
                        AddExplosion(PowerUps[j].Position);
                        projectiles[i].Active = false;
                        score += 500;

                    }
                }
            }
            for (int i = 0; i < projectiles2.Count; i++)
            {
                for (int j = 0; j < PowerUps.Count; j++)
                {
                    projectileRect = new Rectangle((int)projectiles2[i].Position.X - 30,
                    (int)projectiles2[i].Position.Y - 40,
                    projectiles2[i].Width,
                    projectiles2[i].Height);
                    rectangle2 = new Rectangle((int)PowerUps[j].Position.X - PowerUps[j].Width / 3 + ((PowerUps[j].Width / 2) / 2 / 2),
                    (int)PowerUps[j].Position.Y - PowerUps[j].Height / 3 + ((PowerUps[j].Height / 2) / 2 / 2),
                    PowerUps[j].Width / 2 - 15,
                    PowerUps[j].Height / 2);
                    if (projectileRect.Intersects(rectangle2))
                    {
                        if (PowerUps[j]._powerupType == "Shield")
                        {
                            Texture2D shipTexture = game.Content.Load<Texture2D>(@"ship_glow");
                            playerAnimation.Initialize(shipTexture, Vector2.Zero, 143, 85, 1, 300, Color.White, 1f, true);
                            isShield = true;
                            ticks = 1;
                        }
                        PowerUps[j].Active = false;
                        AddExplosion(PowerUps[j].Position);
                        projectiles2[i].Active = false;
                        score += 500;

                    }
                }
            }


        }

        /// <summary>
        /// Boss bullets take the viewport and the fat bullet texture, and their movement is handled
        /// by Boss2Bullets.Update.
        /// </summary>
        private void AddBoss2Bullet(Vector2 position)
        {
            Boss2Bullets projectile = new Boss2Bullets();
            projectile.Initialize(game.GraphicsDevice.Viewport, boss2Bullet, position);
            boss2Bullets.Add(projectile);
        }
       
      
        /// <summary>
        /// Damage is captured from player.PlayerDamage at firing time, so a BulletPower pickup
        /// affects only later shots. Both weapons share the laser texture.
        /// </summary>
        private void AddProjectile(Vector2 position)
        { Bullets projectile = new Bullets();
        projectile.Initialize(game.GraphicsDevice.Viewport, projectileTexture, position, player.PlayerDamage);
            projectiles.Add(projectile);
        }
        private void AddProjectile2(Vector2 position)
        {
            Bullets2 projectile = new Bullets2();
            projectile.Initialize(game.GraphicsDevice.Viewport, projectileTexture, position, player.PlayerDamage);
            projectiles2.Add(projectile);
        }
        private void UpdateBoss2Bullet()
        {
            // Every boss-bullet list update walks from the end, so RemoveAt does not skip the next
            // entry.
            for (int i = boss2Bullets.Count - 1; i >= 0; i--)
            {
                boss2Bullets[i].Update();
                if (boss2Bullets[i].Active == false)
                {
                    boss2Bullets.RemoveAt(i);
                }
            }
        }
        private void UpdateProjectiles()
        {
            for (int i = projectiles.Count - 1; i >= 0; i--)
            {
                projectiles[i].Update();

                if (projectiles[i].Active == false)
                {
                    projectiles.RemoveAt(i);
                }
            }
        }
        private void UpdateProjectiles2()
        {
            for (int i = projectiles2.Count - 1; i >= 0; i--)
            {
                projectiles2[i].Update();

                if (projectiles2[i].Active == false)
                {
                    projectiles2.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// Each explosion takes the current explosionTexture as a 134 by 134 sheet of 12 frames,
        /// with false as its last argument where other animations pass true.
        /// </summary>
        private void AddExplosion(Vector2 position)
        {
            Animation explosion = new Animation();
            explosion.Initialize(explosionTexture, position, 134, 134, 12, 20, Color.White, 1f, false);
            explosions.Add(explosion);
        }
        /// <summary>
        /// Inactive explosions are removed from the end backwards. The result is always true, and
        /// the death path in Update relies on that to call game.EndGame at once.
        /// </summary>
        private Boolean UpdateExplosions(GameTime gameTime)
        {
            for (int i = explosions.Count - 1; i >= 0; i--)
            {

                explosions[i].Update(gameTime);

                if (explosions[i].Active == false)
                {
                    explosions.RemoveAt(i);
                }
            }
            return true;
        }
        /// <summary>
        /// Queues a power-up just past the right edge at a random height 100 pixels or more from
        /// either edge. The type string, one of Shield, BulletSpeed, BulletPower or ShipSpeed, is
        /// what UpdateCollision compares.
        /// </summary>
        private void AddPowerUp(int wid, int high, float scale, int framecount, int damage, int hp, int score, Texture2D myTex,String type)
        {
            Animation PowerUpAnimation = new Animation();
            PowerUpAnimation.Initialize(myTex, Vector2.Zero, wid, high, framecount, 100, Color.White, scale, true);
            int value = random.Next(100, game.GraphicsDevice.Viewport.Height - 100);
            Vector2 position = new Vector2(game.GraphicsDevice.Viewport.Width + (myTex.Width / 2),
            random.Next(100, game.GraphicsDevice.Viewport.Height - 100));
            PowerUps PowerUp = new PowerUps();
            PowerUp.Initialize(PowerUpAnimation, position, type);
            PowerUps.Add(PowerUp);
        }

        /// <summary>
        /// Updates power-ups and removes inactive ones, walking from the end. The result is always
        /// true and Update ignores it.
        /// </summary>
        private Boolean UpdatePowerups(GameTime gameTime)
        {
            for (int i = PowerUps.Count - 1; i >= 0; i--)
            {

                PowerUps[i].Update(gameTime);

                if (PowerUps[i].Active == false)
                {
                    PowerUps.RemoveAt(i);
                }
            }
            return true;
        }
    }
}
