/*
 * Holds the shared state of the game class and sets up its graphics device. The state includes a
 * Farseer physics simulator with downward gravity, fonts and textures, audio engine objects and
 * cues, save-data and storage-device state, and a group of physics and drawing fields for each
 * level object. It also keeps start coordinates, input snapshots, timers, menu and selector
 * positions, and the current level and game state. The constructor asks for a 1280 by 720
 * full-screen back buffer and registers the gamer services component.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using FarseerGames.FarseerPhysics;
using FarseerGames.FarseerPhysics.Collisions;
using FarseerGames.FarseerPhysics.Dynamics;
using FarseerGames.FarseerPhysics.Factories;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Storage;

namespace SimpleGame
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// In XNA screen space y grows downward, so a positive y gravity of 225 pulls every body in
        /// this simulator toward the bottom of the screen.
        /// </summary>
        PhysicsSimulator simulator = new PhysicsSimulator(new Vector2(0, 225));
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        SpriteFont font, fontfinished, fontfinishedlarge, fonttimer, fonttimersmall, levelfont;
        Rectangle backgroundRectangle;
        Texture2D levelselect, selector, finishedscreen, instruction, backgroundTexture, title, lefthelper, righthelper, lefthelper1, righthelper1, lefthelper2, righthelper2, lefthelper3, righthelper3;
        /// <summary>
        /// The game starts in a fade-in with the fade-out off; opacity below starts at 0, fully
        /// transparent.
        /// </summary>
        bool fadingIn = true, fadingOut = false;
        Rectangle viewportRect;
        Texture2D noentry;
        Texture2D noentryvert, noentryvertfull;
        Texture2D A, B, C;
        Texture2D gray;
        Texture2D cleardata1;
        Texture2D T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20;
        Texture2D background1, background2, background3, background4, currentbackground;
        Texture2D chopstickleft, chopstickright;
        Texture2D buygame, clearall, showtrial1, logo, black;
        /// <summary>
        /// As a byte, opacity holds only 0 to 255 and wraps around if it is stepped past either
        /// end, so any fade must clamp before it overflows.
        /// </summary>
        byte opacity = 0;
        /// <summary>
        /// Taken together with sheetSize, this describes a grid of 7 by 2 cells of 100 by 100
        /// pixels, which is 14 cells over a 700 by 200 area, with currentFrame starting at the
        /// top-left cell.
        /// </summary>
        Point frameSize = new Point(100, 100);
        Point currentFrame = new Point(0, 0);
        Point sheetSize = new Point(7, 2);
        int animatetime = 0;
        bool first = false;
        bool showtrial = false;
        bool clearscreen = false;
        int player = 1;
        PlayerIndex playerplayer = PlayerIndex.One;
        int helper = 1;
        int menuX = 100, menuY = 0;
        bool computergame = false;
        bool showlogo = true;
        string currentscore = "F";
        int timeframewait = 150;
        int selectormovement2 = 150;
        int timeframe2 = 0;

        // Sound
        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;

        /// <summary>
        /// These Cue fields stay null until they are assigned, so any code that plays one must not
        /// run before then.
        /// </summary>
        Cue error, select, crowdright, crowdwrong, music;

        bool loadaudio = false;
        // data for gamedata
        GameData gameData;
        /// <summary>
        /// Storage access is split over these fields: the chosen device, a pending flag for an
        /// operation still in progress, and whether a device has been selected yet.
        /// </summary>
        StorageDevice storageDevice2;
        bool operationPending = false;
        bool deviceselected = false;
        int logotimer = 0;

        // Level 1 variables

        Body rectangleBody;
        /// <summary>
        /// Each level object follows the same four-part pattern: a Farseer Body for mass and
        /// motion, a Geom for its collision shape, a Texture2D to draw, and a Vector2 origin.
        /// </summary>
        Geom rectangleGeom;
        Texture2D rectangleTexture;
        Vector2 rectangleOrigin;

        // Level 2 variables

        Body platformBody;
        Geom platformGeom;
        Texture2D platformTexture;
        Vector2 platformOrigin;

        // Level 3 variables

        Body platform2Body;
        Geom platform2Geom;
        Texture2D platform2Texture;
        Vector2 platform2Origin;

        // Level 4 variables

        Body platform3Body;
        Geom platform3Geom;
        Texture2D platform3Texture;
        Vector2 platform3Origin;

        // Level 5 variables

        Body platform4Body;
        Geom platform4Geom;
        Texture2D platform4Texture;
        Vector2 platform4Origin;

        // Level 16 variables

        Body lvl16_1Body; Geom lvl16_1Geom; Texture2D lvl16_1Texture; Vector2 lvl16_1Origin;

        /// <summary>
        /// Level 16 has two such object groups, level 18 has three plus four blocks, and level 20
        /// mixes numbered parts with named food and chopstick objects.
        /// </summary>
        Body lvl16_2Body; Geom lvl16_2Geom; Texture2D lvl16_2Texture; Vector2 lvl16_2Origin;

        // Level 17 variables

        Body lvl17_1Body; Geom lvl17_1Geom; Texture2D lvl17_1Texture; Vector2 lvl17_1Origin;

        Body lvl17_2Body; Geom lvl17_2Geom; Texture2D lvl17_2Texture; Vector2 lvl17_2Origin;

        // Level 18 variables

        Body lvl18_1Body; Geom lvl18_1Geom; Texture2D lvl18_1Texture; Vector2 lvl18_1Origin;

        Body lvl18_2Body; Geom lvl18_2Geom; Texture2D lvl18_2Texture; Vector2 lvl18_2Origin;

        Body lvl18_3Body; Geom lvl18_3Geom; Texture2D lvl18_3Texture; Vector2 lvl18_3Origin;

        Body lvl18_block1Body; Geom lvl18_block1Geom; Texture2D lvl18_block1Texture; Vector2 lvl18_block1Origin;

        Body lvl18_block2Body; Geom lvl18_block2Geom; Texture2D lvl18_block2Texture; Vector2 lvl18_block2Origin;

        Body lvl18_block3Body; Geom lvl18_block3Geom; Texture2D lvl18_block3Texture; Vector2 lvl18_block3Origin;

        Body lvl18_block4Body; Geom lvl18_block4Geom; Texture2D lvl18_block4Texture; Vector2 lvl18_block4Origin;

        // Level 19 variables

        Body soysaucetrayBody; Geom soysaucetrayGeom; Texture2D soysaucetrayTexture; Vector2 soysaucetrayOrigin;

        Body lvl19_1Body; Geom lvl19_1Geom; Texture2D lvl19_1Texture; Vector2 lvl19_1Origin;

        Body lvl19_2Body; Geom lvl19_2Geom; Texture2D lvl19_2Texture; Vector2 lvl19_2Origin;

        Body lvl19_3Body; Geom lvl19_3Geom; Texture2D lvl19_3Texture; Vector2 lvl19_3Origin;

        // Level 20 variables

        Body lvl20_1Body; Geom lvl20_1Geom; Texture2D lvl20_1Texture; Vector2 lvl20_1Origin;

        Body lvl20_2Body; Geom lvl20_2Geom; Texture2D lvl20_2Texture; Vector2 lvl20_2Origin;

        Body lvl20_3Body; Geom lvl20_3Geom; Texture2D lvl20_3Texture; Vector2 lvl20_3Origin;

        Body sushiroll1Body; Geom sushiroll1Geom; Texture2D sushiroll1Texture; Vector2 sushiroll1Origin;

        Body sushiroll2Body; Geom sushiroll2Geom; Texture2D sushiroll2Texture; Vector2 sushiroll2Origin;

        Body chopstick1Body; Geom chopstick1Geom; Texture2D chopstick1Texture; Vector2 chopstick1Origin;

        Body chopstick2Body; Geom chopstick2Geom; Texture2D chopstick2Texture; Vector2 chopstick2Origin;

        Body chopsticktrayBody; Geom chopsticktrayGeom; Texture2D chopsticktrayTexture; Vector2 chopsticktrayOrigin;

        Body onigiriBody; Geom onigiriGeom; Texture2D onigiriTexture; Vector2 onigiriOrigin;

        Body sushiBody; Geom sushiGeom; Texture2D sushiTexture; Vector2 sushiOrigin;

        Body circle1Body; Geom circle1Geom; Texture2D circle1Texture; Vector2 circle1Origin;

        // Joystick variables

        Body leftstickBody; Geom leftstickGeom; Texture2D leftstickTexture; Vector2 leftstickOrigin;

        Body rightstickBody; Geom rightstickGeom; Texture2D rightstickTexture; Vector2 rightstickOrigin;

        // Wall variables

        Body vertBody; Geom vertGeom; Texture2D vertTexture; Vector2 vertOrigin;

        /// <summary>
        /// Each of these wall start pairs defaults to 600, 675; being plain ints, changing them
        /// later does not move a body that has already been created.
        /// </summary>
        Body vert2Body; Geom vert2Geom; Texture2D vert2Texture; Vector2 vert2Origin; int vert2Xstart = 600, vert2Ystart = 675;

        Body vert22Body; Geom vert22Geom; Texture2D vert22Texture; Vector2 vert22Origin; int vert22Xstart = 600, vert22Ystart = 675;

        Body vert3Body; Geom vert3Geom; Texture2D vert3Texture; Vector2 vert3Origin; int vert3Xstart = 600, vert3Ystart = 675;

        Body vert32Body; Geom vert32Geom; Texture2D vert32Texture; Vector2 vert32Origin; int vert32Xstart = 600, vert32Ystart = 675;

        // Platform starts

        int platformXstart = 600, platformYstart = 675;

        int platform2Xstart = 600, platform2Ystart = 675;

        int platform3Xstart = 600, platform3Ystart = 675;

        int platform4Xstart = 600, platform4Ystart = 675;

        // tray starts

        int trayXstart = 1050, trayYstart = 300;

        // sushiroll starts

        int sushiroll1Xstart = 0, sushiroll1Ystart = 0;

        int sushiroll2Xstart = 0, sushiroll2Ystart = 0;

        // block starts

        int block1X = 0, block1Y = 0; int block2X = 0, block2Y = 0; int block3X = 0, block3Y = 0; int block4X = 0, block4Y = 0;

        int onigiriX = 0, onigiriY = 0;

        int sushiX = 0, sushiY = 0;


        //controlling state

        GamePadState currentState;

        KeyboardState oldKeyboardState;

        // joystick

        int lstickx = 200, lsticky = 200;

        int rstickx = 900, rsticky = 200;

        // player starting spot

        int moveX = 250;

        int moveY = 600;
        
        int platformmove = 0;

        bool goingright = true;

        bool training = true;

        /// <summary>
        /// The name level refers both to this type and to the int field declared below; in type
        /// positions such as this declaration and the new expression, it resolves to the type.
        /// </summary>
        level checklevel1 = new level();

        /// <summary>
        /// Using decimal for these time values keeps sums of decimal fractions exact, where float
        /// would drift.
        /// </summary>
        decimal realtime = 0;

        int targettime = 0;

        bool finished = false;

        decimal timer = 0;

        int menuoptions = 0;

        // movement variations for testing

        float xtest = 0, ytest = 0, xval = 0, yval = 0; float xval2 = 0, yval2 = 0; float level19X = 0, level20X = 0;

        Calc calc = new Calc();


        // game handling
        int level = 0;

        int gamestate = 0;

        // Time handler for level start

        int timeframe = 0;

        // game over boolean for showing message

        bool hasgameover = false;

        int endgamestate = 0;

        bool frommenu = false;

        // Selector placement

        Vector2 levelselection = new Vector2(0, 0);

        Vector2 selectormovement = new Vector2(0, 0);


        

        public Game1()
        {
            // The graphics device manager is created here in the constructor, because XNA builds
            // the device from it before the game starts.
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
           
            
            // These are preferences that are applied when the device is created; the platform may
            // still give a different mode.
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            graphics.IsFullScreen = true;

            // The gamer services component has to be registered before Guide calls such as
            // storage-device selection can be used.
            Components.Add(new GamerServicesComponent(this));
        }
    }
}
