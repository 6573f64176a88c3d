/*
 * Builds one of four sides of a core boss, chosen by type 0 to 3. Each side is a body panel that
 * slides outward on a Fader, plus a CoreBossPad that extends from it and carries a cannon, a flame
 * gun or a button enemy. Both constructors register OnlyRect collision shapes with the level's
 * StaticEnemyManager. Callers open a side with OpenGates, OpenGatesButton or OpenGatesFlameGun,
 * and later retract it with CloseGate. Each frame the side's Update also updates its pad, and both
 * recompute their positions from their faders' Alpha. The pad passes its per-frame movement to the
 * attached enemy as a speed and lets it shoot only when it is fully extended and still.
 */
using GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons;
using GameTest.GameObject.Geometries.Robots;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class CoreBossSide
    {
        /// <summary>
        /// Selects what OpenGates mounts on the pad. empty leaves the pad untouched, press clears
        /// it, and every other value is passed on to CreateCannon.
        /// </summary>
        public enum GateType : int
        {
            empty,
            press,
            machineGun,
            laser,
            rocket,
            missile,
            plasma
        }

        /// <summary>
        /// Source rectangle of the body artwork in Core.Level.bossTexture; the constructor widens
        /// it by one pixel on every edge.
        /// </summary>
        Rectangle main;
        Rectangle glow;
        /// <summary>
        /// Offset of the glow sprite from position, already multiplied by Game1.Scaler1600.
        /// </summary>
        Vector2 glowPos;
        Fader glowFader;
        float Scale = Game1.Scaler1600;

        public CoreBossPad pad;
        /// <summary>
        /// Points 200 scaled units in the side's direction: up for type 0, right for 1, down for 2
        /// and left for 3.
        /// </summary>
        Vector2 padPosDelta;
        public Fader distanceFader;
        /// <summary>
        /// Full travel of the body, reached when distanceFader.Alpha is 1; it is twice padPosDelta,
        /// so 400 scaled units.
        /// </summary>
        Vector2 distance;
        Vector2 defaultPosition;
        OnlyRect rect;
        bool playsound = false;

        public Vector2 position;
        /// <summary>
        /// Glow opacity used by DrawLights; it starts at 0, so the glow is invisible until
        /// something sets it.
        /// </summary>
        public float alpha = 0;

        public CoreBossSide( Vector2 pos, int type )
        {
            // Pad offset length; with Game1.Scaler1600 at 1 this is 200.
            float sc = 200f*Game1.Scaler1600;
            switch(type)
            {
                case 0:
                    {
                        padPosDelta = new Vector2( 0, -sc);
                        main = new Rectangle( 99, 274, 83, 182 );
                        glow = new Rectangle( 188, 427, 42, 38 );
                        glowPos = new Vector2( 20, 158 ) * Game1.Scaler1600;
                        break;
                    }
                case 1:
                    {
                        padPosDelta = new Vector2(sc, 0);
                        main = new Rectangle( 7, 177, 175, 83 );
                        glow = new Rectangle( 192, 316, 38, 46 );
                        glowPos = new Vector2( -13, 19 ) * Game1.Scaler1600;
                        break;
                    }
                case 2:
                    {
                        padPosDelta = new Vector2( 0, sc );
                        main = new Rectangle( 8, 271, 83, 185 );
                        glow = new Rectangle( 188, 377, 44, 38 );
                        glowPos = new Vector2( 21, -16 ) * Game1.Scaler1600;
                        break;
                    }
                case 3:
                    {
                        padPosDelta = new Vector2(-sc, 0);
                        main = new Rectangle( 8, 472, 174, 83 );
                        glow = new Rectangle( 189, 479, 38, 47 );
                        glowPos = new Vector2( 150, 19 ) * Game1.Scaler1600;
                        break;
                    }
            }

            // The position field is still zero here; Update moves rect to the real position on
            // every frame.
            rect = new OnlyRect( position, Vector2.Zero, main.Width, main.Height );
            Core.Level.StaticEnemyManager.geometries.Add( rect );

            // Places the pad one padPosDelta from the side; for example type 2 at scale 1 puts it
            // at pos + (0, 200).
            pad = new CoreBossPad(pos + padPosDelta, type  );
            distance = padPosDelta * 2;

            // Widening the source by a pixel moves the drawn artwork one pixel inward, so glowPos
            // is shifted by one scaled pixel to stay aligned with it.
            main.X -= 1; main.Y -= 1; main.Width += 2; main.Height += 2;
            glowPos.X += 1 * Game1.Scaler1600; glowPos.Y += 1 * Game1.Scaler1600;  
           
            defaultPosition = pos;
            distanceFader = new Fader();
        }
        public void Update( float miliseconds )
        {
            if( !playsound && distanceFader.Alpha == 1 && distanceFader.outHit )
            {
                playsound = true;
            }
            // The pad is updated first, so it has already moved for this frame before the body
            // recomputes its own position.
            pad.Update( miliseconds );
            distanceFader.Update( miliseconds );
            // Example: type 1, scale 1 and Alpha 0.5 give distance (400, 0) * 0.5, so the body
            // sits 200 units right of defaultPosition.
            position = defaultPosition + distance * distanceFader.Alpha;

            rect.position = position;
        }
        public void OpenGates( CoreBossSide.GateType type, float speed, float dist, float workTime )
        {
            // The hold time is workTime + 1850/speed - 1250; for example, speed 1 gives workTime +
            // 600 and speed 2 gives workTime - 325.
            distanceFader.Start(0.001f, false, workTime + (1/(0.001f*speed))*1.85f-1250 );
            distanceFader.slowSoft = false;
            distanceFader.waitPause = 0;
            // An empty gate moves only the body; the pad's fader and contents stay as they are.
            if(!(type == CoreBossSide.GateType.empty))
            {
                pad.distFader.Start( 0.001f*speed, false, workTime );
                pad.distFader.waitPause = 500;
                pad.distFader.slowSoft = false;
                // The pad travels opposite to padPosDelta, scaled by dist; for example type 2 with
                // dist 1 gives (0, -200), before Update adds additioanlDistance.
                pad.newDistance = -padPosDelta*dist;
                // press mounts nothing and removes any current enemy through Clear; every other
                // type builds a cannon.
                if( !( type == CoreBossSide.GateType.press ) )
                    pad.CreateCannon(type);
                else
                    pad.Clear();
            }
        }
        /// <summary>
        /// Same opening sequence as OpenGates, except the pad always moves and always gets a
        /// CoreBossButton, which also switches it to the tube tile.
        /// </summary>
        public void OpenGatesButton( int number, float speed, float dist, float workTime )
        {
            distanceFader.Start(0.001f, false, workTime + (1/(0.001f*speed))*1.85f-1250 );
            distanceFader.slowSoft = false;
            distanceFader.waitPause = 0;
            
             pad.distFader.Start( 0.001f*speed, false, workTime );
             pad.distFader.waitPause = 500;
             pad.distFader.slowSoft = false;
             pad.newDistance = -padPosDelta*dist;
             pad.CreateButton(number);
        }

        /// <summary>
        /// Both faders fade out over the same time, but the body's wait is longer than the pad's by
        /// closeTimeMiliseconds.
        /// </summary>
        public void CloseGate( float closeTimeMiliseconds, float pauseBeforeClose )
        {
            distanceFader.FadeOut( closeTimeMiliseconds );
            distanceFader.waitPause = closeTimeMiliseconds + pauseBeforeClose;
            pad.distFader.FadeOut( closeTimeMiliseconds );
            pad.distFader.waitPause = 0.0f + pauseBeforeClose;
        }

        /// <summary>
        /// Opens the side with a flame gun; the timing and angle arguments are passed unchanged to
        /// CoreBossPad.CreateFlameGun.
        /// </summary>
        public void OpenGatesFlameGun( bool left, float speed, float dist, float workTime, byte type,int WaitBeforeStartMiliseconds = 1000, int WorkMiliseconds = 6000, int WaitBeforeNextMiliseconds = 6000,int startAngle = -1, int endAngle = -1, int speedMultiPlayer = 1  )
        {
            // The hold time here is workTime + 500/speed; for example, speed 2 adds 250.
            distanceFader.Start(0.001f, false, workTime + 500/speed );
            distanceFader.slowSoft = false;
            distanceFader.waitPause = 0;
            
             pad.distFader.Start( 0.001f*speed, false, workTime );
             pad.distFader.waitPause = 500;
             pad.distFader.slowSoft = false;
             pad.newDistance = -padPosDelta*dist;
             pad.CreateFlameGun(left, type,WaitBeforeStartMiliseconds, WorkMiliseconds, WaitBeforeNextMiliseconds, startAngle, endAngle, speedMultiPlayer );
        }

        public void Draw()
        {
            // Draws the widened body source at position with the shared scale.
            Game1.spriteBatch.Draw( Core.Level.bossTexture, position, main, Color.White, 0, Vector2.Zero, Scale, SpriteEffects.None, 0 );
        }
        public void DrawLights()
        {
            // The glow is tinted by alpha, so at the default 0 it draws fully transparent.
            Game1.spriteBatch.Draw( Core.Level.bossTexture, position + glowPos, glow, Color.White * alpha, 0, Vector2.Zero, Scale, SpriteEffects.None, 0 );
        }
    }

    /// <summary>
    /// The extending arm of a side. Its tile chain, fuel strips and plate are laid out per type,
    /// and it carries at most one enemy in enemy, which Update moves along with the arm.
    /// </summary>
    class CoreBossPad
    {
        Rectangle main;
        Rectangle tile;
        Vector2 tilePos;
        public Fader distFader;
        float Scale;
        Vector2 dist;
        Vector2 tmp;
        Vector2 defaultPos;
        OnlyRect rect;
        public RobotBaseCannon enemy;
        Vector2 cannonPos;
        bool fliped = false;
        float tileRot = 0;
        SpriteEffects tileEffect = SpriteEffects.None;
        Vector2 tileOrigin;
        Vector2 padPos;
        Rectangle padSource;
        SpriteEffects padEffect = SpriteEffects.None;
        int globalType;
        Vector2 buttonPos;
        Rectangle derg1;
        Rectangle derg2;
        Vector2 derg1Pos;
        Vector2 derg2Pos;
        Vector2 derg1Origin;
        Vector2 derg2Origin;
        float additionalRot;
        Vector2 additionalSmesh;
        /// <summary>
        /// Length of the long collision rectangle, in unscaled units; rectPos offsets it backwards
        /// by this amount for types 0 and 3.
        /// </summary>
        int rectSize;
        bool tube;
        /// <summary>
        /// Fuel strip drawn over each tile in tube mode; its colour blends from red to green with
        /// the button's fader.
        /// </summary>
        Rectangle toplivo;
        Vector2 toplivoPos;
        Vector2 toplivoOrigin;

        /// <summary>
        /// Extra travel that Update adds to newDistance; only types 0 and 3 set it, and the other
        /// types leave it at zero.
        /// </summary>
        Vector2 additioanlDistance;
        /// <summary>
        /// Target travel set by CoreBossSide before each opening; Update scales it by
        /// distFader.Alpha.
        /// </summary>
        public Vector2 newDistance;
        Vector2 rectPos;
        /// <summary>
        /// Holds the previous position during Update, then this frame's displacement.
        /// </summary>
        Vector2 offset;
        public Vector2 position;
       

        /// <summary>
        /// Most recently created enemy. It is kept even after Update clears enemy, and Draw tests
        /// it to decide whether to draw the plate.
        /// </summary>
        RobotBaseCannon tmpEnemy;
        /// <summary>
        /// Kept because the tube branch in Draw reads button.alpher; tube only becomes true through
        /// CreateButton, which sets button first.
        /// </summary>
        CoreBossButton button;

        public CoreBossPad( Vector2 pos, int type )
        {
            derg1 = new Rectangle( 665, 13, 77, 18 );
            derg1Origin.X = derg1.Width / 2;
            derg1Origin.Y = derg1.Height / 2;
            derg2 = new Rectangle( 665, 40, 13, 17 );
            derg2Origin.X = derg1.Width / 2;
            derg2Origin.Y = derg1.Height / 2;
            

            globalType = type;
            padSource = new Rectangle(576, 449, 63, 33);
            Scale = Game1.Scaler1600;
            // Each of the four cases overwrites this default.
            cannonPos = new Vector2( 0, -50 );
            rectSize = 1000;

            switch ( type )
            {
                case 0:
                    {
                        additionalSmesh = new Vector2( 3, 0 ) * Game1.Scaler1600;
                        main = new Rectangle( 502, 160, 84, 98 );
                        tilePos = new Vector2( 0, 19 ) * Game1.Scaler1600;
                        tileEffect = SpriteEffects.FlipVertically;
                        // Shifts the collision rectangle upward so it reaches back behind the arm.
                        rectPos.Y = -rectSize * Game1.Scaler1600;
                        // Only type 0 is flipped; the create methods use this flag to pick Flip
                        // cannon variants and to push their spawn point down.
                        fliped = true;
                        cannonPos = new Vector2(12, 100) * Game1.Scaler1600;
                        additioanlDistance = new Vector2(0, 74) * Game1.Scaler1600;
                        derg1Pos = new Vector2(43, 108) * Game1.Scaler1600;
                        derg2Pos = new Vector2(76, 108) * Game1.Scaler1600;
                        toplivoPos = new Vector2(39, 36) * Game1.Scaler1600;
                        buttonPos = new Vector2( -13, 78 ) * Game1.Scaler1600;
                        break;
                    }
                case 1:
                    {
                        additionalSmesh = new Vector2( 0, 1 ) * Game1.Scaler1600;
                        main = new Rectangle(497, 311, 110, 84);
                        tilePos = new Vector2( 81, 0 ) * Game1.Scaler1600;
                        cannonPos = new Vector2( -53, 57 ) * Game1.Scaler1600;
                        // Types 1 and 3 rotate the tile 90 degrees, so the chain runs
                        // horizontally.
                        tileRot = (float)Utlities.Helper.DegreeToRadians( 90 );
                        tileEffect = SpriteEffects.FlipHorizontally;
                        derg1Pos = new Vector2(4, 44) * Game1.Scaler1600;
                        derg2Pos = new Vector2(3, 14) * Game1.Scaler1600;
                        padEffect = SpriteEffects.FlipHorizontally;
                        padPos = new Vector2( -53, 41 ) * Game1.Scaler1600;
                        toplivoPos = new Vector2(36, 11) * Game1.Scaler1600;
                        buttonPos = new Vector2(-80, 63) * Game1.Scaler1600;
                        additionalRot = (float)Utlities.Helper.DegreeToRadians(180);
                        break;
                    }
                case 2:
                    {
                        additionalSmesh = new Vector2(2, 0) * Game1.Scaler1600;
                        main = new Rectangle(469, 492, 85, 100);
                        tilePos = new Vector2(1, 72) * Game1.Scaler1600;
                        cannonPos = new Vector2(15, 3) * Game1.Scaler1600;
                        toplivoPos = new Vector2(40, 6) * Game1.Scaler1600;
                        derg1Pos = new Vector2(45, 5) * Game1.Scaler1600;
                        derg2Pos = new Vector2(78, 5) * Game1.Scaler1600;
                        buttonPos = new Vector2(-12, -2) * Game1.Scaler1600;
                        break;
                    }
                case 3:
                    {

                        // Type 3 sets no additionalSmesh, so its tiles get no extra nudge.
                        main = new Rectangle( 351, 502, 111, 83 );
                        tilePos = new Vector2( -26, 0 ) * Game1.Scaler1600;
                        rectPos.X = -rectSize * Game1.Scaler1600;
                        cannonPos = new Vector2( 100, 54 ) * Game1.Scaler1600;
                        tileRot = (float)Utlities.Helper.DegreeToRadians( 90 );
                        padPos = new Vector2( 106, 40 ) * Game1.Scaler1600;
                        additioanlDistance = new Vector2(62, 0) * Game1.Scaler1600;
                        toplivoPos = new Vector2(10, 21) * Game1.Scaler1600;
                        buttonPos = new Vector2(85, 59) * Game1.Scaler1600;
                        derg1Pos = new Vector2(112, 40) * Game1.Scaler1600;
                        derg2Pos = new Vector2( 112, 75 )  * Game1.Scaler1600;


                        break;
                    }
            }

            defaultPos = pos;
            distFader = new Fader();
            // TileSelect must run before the next line, because it is what creates rect on the
            // first call; otherwise null would be added to geometries.
            TileSelect(false);
            Core.Level.StaticEnemyManager.geometries.Add( rect );
        }

        /// <summary>
        /// Switches between the plain tile and the tube tile (true), and recomputes the chain step
        /// dist. The rectangle is created only on the first call.
        /// </summary>
        public void TileSelect( bool e )
        {
            tube = e;
            if (!tube)
            {
                tile = new Rectangle( 566, 508, 82, 84 );
            }
            else
            {
                tile = new Rectangle(576, 14, 82, 84);
            }

            // Types 0 and 2 chain vertically; types 1 and 3 chain horizontally but still use
            // tile.Height, because their tile is rotated.
            if(globalType == 0 || globalType == 2)
            {
                // Only one component of dist is assigned per branch, so repeated calls reset it
                // rather than compounding the scaling below.
                dist.Y = tile.Height*Game1.Scaler1600;
                if ( rect == null )
                    rect = new OnlyRect( position + rectPos, Vector2.Zero, tile.Width, rectSize+100 );
            }
            else
            {
                dist.X =   tile.Height*Game1.Scaler1600;
                if ( rect == null )
                    rect = new OnlyRect( position + rectPos, Vector2.Zero, rectSize+100, tile.Height );
            }
            // Steps are 97 percent of the tile size, so neighbours overlap; for example height 84
            // at scale 1 gives 81.48.
            dist *= 0.97f;
            // Types 0 and 3 reverse the step, so the chain grows upward or leftward; type 0 then
            // becomes -81.48.
            if(globalType ==0 || globalType == 3)
                dist *= -1;
            // Widened by one pixel per edge after dist is computed, so the overlap is based on the
            // unwidened size.
            tile.X -= 1; tile.Y -= 1; tile.Width += 2; tile.Height += 2;

            tileOrigin.X = tile.Width/2;
            tileOrigin.Y = tile.Height/2;

            // The fuel strip is rebuilt on every call and grows by two pixels in each dimension,
            // with its origin at the centre.
            toplivo = new Rectangle( 540, 412, 14, 53 );
            toplivo.Width += 2; toplivo.Height += 2;
            toplivoOrigin.X = toplivo.Width/2; toplivoOrigin.Y = toplivo.Height/2;


        }
        public void Clear()
        {
            // Returns to the plain tile, makes the current enemy call DieLeft, then drops the
            // reference. tmpEnemy is left as it was.
            TileSelect(false);
            if( enemy != null ) enemy.DieLeft();
            enemy = null;
        }

        public void Update( float miliseconds )
        {
            // Saves last frame's position so the displacement can be taken after the move.
            offset = position;
            // Example: Alpha 0.5, newDistance (0, -200) and additioanlDistance (0, 74) give
            // defaultPos + (0, -63).
            position = defaultPos + distFader.Alpha * (newDistance + additioanlDistance);

           

            rect.position = rectPos + position;
            // The fader advances after the position is computed, so the position reflects the
            // Alpha from before this update.
            distFader.Update( miliseconds );
            // Once the fader is no longer in its wait pause, the pad stops driving the enemy.
            if( !distFader.IsActiveWaitPause() && enemy != null )
            {
                enemy = null;
            }
            offset = position - offset;
            if(enemy != null)
            {
                // Converts this frame's displacement into units per second; for example, 2 units
                // in 16 ms gives 125.
                enemy.Speed = offset * 1000 / miliseconds;

                // The enemy may shoot only when the arm is fully out and did not move this frame.
                if( distFader.Alpha == 1 && enemy.Speed == Vector2.Zero  )
                    enemy.IsShootAllowed = true;
                else
                    enemy.IsShootAllowed = false;
            }
        }

        public void CreateFlameGun( bool left, byte type,int WaitBeforeStartMiliseconds = 1000, int WorkMiliseconds = 6000, int WaitBeforeNextMiliseconds = 6000, int startAngle = -1, int endAngle = -1, int speedMultiPlayer = 1 )
        {
            TileSelect(false);

            tmpEnemy = null;

            // Unflipped pads spawn at cannonPos; left selects the mirrored flame class.
            if(!fliped)
            {
                if( !left )
                    tmpEnemy = new RobotCannonFlame( Core.Level.StaticBulletManager, position + cannonPos, Vector2.Zero, true, type,WaitBeforeStartMiliseconds, WorkMiliseconds, WaitBeforeNextMiliseconds, startAngle, endAngle, speedMultiPlayer  );
                else
                    tmpEnemy = new RobotCannonFlameFlipX( Core.Level.StaticBulletManager, position + cannonPos, Vector2.Zero, true, type, WaitBeforeStartMiliseconds, WorkMiliseconds, WaitBeforeNextMiliseconds, startAngle, endAngle, speedMultiPlayer );
            }
            else
            {
                // The flipped pad uses the vertically flipped classes, spawned 45 scaled units
                // lower.
                if( !left )
                    tmpEnemy = new RobotCannonFlameFlip( Core.Level.StaticBulletManager, position + cannonPos +new Vector2(0,45)*Game1.Scaler1600, Vector2.Zero, true, type, WaitBeforeStartMiliseconds, WorkMiliseconds, WaitBeforeNextMiliseconds, startAngle, endAngle, speedMultiPlayer  );
                else
                    tmpEnemy = new RobotCannonFlameFlipXY( Core.Level.StaticBulletManager, position + cannonPos+ new Vector2(0,45) * Game1.Scaler1600, Vector2.Zero, true, type, WaitBeforeStartMiliseconds, WorkMiliseconds, WaitBeforeNextMiliseconds, startAngle, endAngle, speedMultiPlayer );
            }

            // Each new enemy has geometry collision turned off before it is added to the enemy
            // list, so it is not blocked by the boss's own rectangles.
            tmpEnemy.isGeometryCollisioned = false;
            if(tmpEnemy != null) Core.Level.StaticEnemyManager.enemies.Add( tmpEnemy );
            enemy = tmpEnemy;
        }

        public void CreateButton(int number)
        {
            TileSelect( true );
            tmpEnemy = null;

            // A flipped pad places the button 70 scaled units lower.
            if(!fliped)
                button = new CoreBossButton( number, position + buttonPos );
            else
                button = new CoreBossButton( number, position + buttonPos + new Vector2( 0, 70 ) * Game1.Scaler1600 );

            // The button is stored in both fields, so Draw can read its fader while Update drives
            // it as the enemy.
            tmpEnemy = button;
            
            
            tmpEnemy.isGeometryCollisioned = false;
            Core.Level.StaticEnemyManager.enemies.Add( tmpEnemy );
            enemy = tmpEnemy;
        }

        public void CreateCannon( CoreBossSide.GateType type )
        {
            TileSelect(false);

            tmpEnemy = null;

            // Types without a case here leave tmpEnemy null. Then nothing is added to the enemy
            // list and enemy becomes null.
            switch ( type )
            {
                case CoreBossSide.GateType.machineGun:
                    {
                        if(fliped)
                            tmpEnemy = new RobotCannonMachineGunFlip( Core.Level.StaticBulletManager, position + cannonPos, Vector2.Zero, true );
                        else
                            tmpEnemy = new RobotCannonMachineGun( Core.Level.StaticBulletManager, position + cannonPos, Vector2.Zero, true );
                        break;
                    }
                case CoreBossSide.GateType.laser:
                    {
                        if(fliped)
                            tmpEnemy = new RobotCannonLaserFlip( Core.Level.StaticBulletManager, position + cannonPos, Vector2.Zero, true );
                        else
                            tmpEnemy = new GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannonLaser( Core.Level.StaticBulletManager, position + cannonPos, Vector2.Zero, true );
                        break;
                    }
                case CoreBossSide.GateType.plasma:
                    {
                        if(fliped)
                            tmpEnemy = new RobotCannonPlasmaFlip( Core.Level.StaticBulletManager, position + cannonPos, Vector2.Zero, true );
                        else
                            tmpEnemy = new RobotCannonPlasma( Core.Level.StaticBulletManager, position + cannonPos, Vector2.Zero, true );
                        break;
                    }
                case CoreBossSide.GateType.rocket:
                    {
                        if(fliped)
                            tmpEnemy = new RobotCannonMissileFlip( Core.Level.StaticEnemyManager, Core.Level.StaticBulletManager, position + cannonPos + new Vector2( 5, 0 ) * Game1.Scaler1600, Vector2.Zero, true );
                        else
                            tmpEnemy = new RobotCannonMissile( Core.Level.StaticEnemyManager, Core.Level.StaticBulletManager, position + cannonPos + new Vector2( 5, 0 ) * Game1.Scaler1600, Vector2.Zero, true );
                        break;
                    }
                case CoreBossSide.GateType.missile:
                    {
                        if(fliped)
                        {
                        }
                        else
                            tmpEnemy = new RobotCannonRockets( Core.Level.StaticEnemyManager, Core.Level.StaticBulletManager, position + cannonPos + new Vector2( 5, 0 ) * Game1.Scaler1600, Vector2.Zero, true );
                        break;
                    }
            }

            // The null checks cover the cases where the switch built nothing.
            if(tmpEnemy != null) tmpEnemy.isGeometryCollisioned = false;
            if(tmpEnemy != null) Core.Level.StaticEnemyManager.enemies.Add( tmpEnemy );
            enemy = tmpEnemy;
        }

        public void DrawDistortMap()
        {
            // Draws the body in black, plus the small tube part in tube mode.
            Game1.spriteBatch.Draw( Core.Level.bossTexture, position, main, Color.Black, 0, Vector2.Zero, Scale, SpriteEffects.None, 0 );
            if(tube) Game1.spriteBatch.Draw( Core.Level.bossTexture, position + derg2Pos, derg2, Color.Black, tileRot + additionalRot, derg2Origin, Scale, tileEffect, 0 );
            
        }

        public void Draw()
        {
            // The larger tube part is drawn first, so the tiles and body cover it.
            if(tube) Game1.spriteBatch.Draw( Core.Level.bossTexture, position + derg1Pos, derg1, Color.White, tileRot+additionalRot, derg1Origin, Scale, tileEffect, 0 );
            // The side plate appears only for types 1 and 3, outside tube mode, and once any enemy
            // has been created.
            if( tmpEnemy != null )
                if(!tube)
                    if(globalType == 1 || globalType == 3)
                        Game1.spriteBatch.Draw( Core.Level.bossTexture, position + padPos, padSource, Color.White, 0, Vector2.Zero, Scale, padEffect, 0 );
            // Draws at most 20 tiles along dist, each rotated about its centre.
            for(int a = 0; a < 20; a++ )
            {
                tmp = position + tilePos + dist * a + tileOrigin*Game1.Scaler1600 + additionalSmesh;
                Game1.spriteBatch.Draw( Core.Level.bossTexture, tmp, tile, Color.White, tileRot, tileOrigin, Scale, tileEffect, 0 );

                if(tube)
                {
                    tmp = position + toplivoPos + dist * a + toplivoOrigin*Game1.Scaler1600 + additionalSmesh;
                    // Two overlaid strips cross-fade from red to green as button.alpher.Alpha
                    // rises from 0 to 1.
                    Game1.spriteBatch.Draw( Core.Level.bossTexture, tmp, toplivo, new Color( 220, 60, 60 ) * (1 - button.alpher.Alpha ), tileRot, toplivoOrigin, Scale, tileEffect, 0 );
                    Game1.spriteBatch.Draw( Core.Level.bossTexture, tmp, toplivo, new Color( 60, 225, 60 ) * (button.alpher.Alpha), tileRot, toplivoOrigin, Scale, tileEffect, 0 );
                }


                // Stops after the first piece whose centre leaves the screen bounds; that piece
                // itself is still drawn.
                if ( tmp.X > Game1.RightOut || tmp.X < Game1.LeftOut || tmp.Y > Game1.BtmOut || tmp.Y < Game1.Top )
                {
                    break;
                }
            }
            // The button's sphere is drawn after the chain and before the body.
            if(tube) button.DrawSphere( button.alpher.Alpha );

            // The body is drawn over the base of the chain, and the small tube part is drawn last,
            // on top of everything.
            Game1.spriteBatch.Draw( Core.Level.bossTexture, position, main, Color.White, 0, Vector2.Zero, Scale, SpriteEffects.None, 0 );
            if(tube) Game1.spriteBatch.Draw( Core.Level.bossTexture, position + derg2Pos, derg2, Color.White, tileRot + additionalRot, derg2Origin, Scale, tileEffect, 0 );
        }
    }
}
