using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;
using FarseerGames.FarseerPhysics;
using FarseerGames.FarseerPhysics.Factories;
using FarseerGames.FarseerPhysics.Dynamics;
using FarseerGames.FarseerPhysics.Collisions;

namespace SimpleGame
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);

            A = Content.Load<Texture2D>("Menu/a");
            B = Content.Load<Texture2D>("Menu/b");
            C = Content.Load<Texture2D>("Menu/c");
            gray = Content.Load<Texture2D>("Menu/gray");
            levelselect = Content.Load<Texture2D>("Menu/levelselect");
            selector = Content.Load<Texture2D>("Menu/selector");

            font = Content.Load<SpriteFont>(@"Font\font");
            fontfinished = Content.Load<SpriteFont>(@"Font\finishedlarge");
            fontfinishedlarge = Content.Load<SpriteFont>(@"Font\finishednormal");
            fonttimer = Content.Load<SpriteFont>(@"Font\fonttimer");
            levelfont = Content.Load<SpriteFont>(@"Font\level");
            fonttimersmall = Content.Load<SpriteFont>(@"Font\fonttimersmall");

            finishedscreen = Content.Load<Texture2D>("Menu/finishedscreen");
            instruction = Content.Load<Texture2D>("Menu/instruction");

            title = Content.Load<Texture2D>("Menu/title");

            noentry = Content.Load<Texture2D>("noentry/noentry");
            noentryvert = Content.Load<Texture2D>("noentry/noentryvert");
            noentryvertfull = Content.Load<Texture2D>("noentry/noentryvertfull");

            buygame = Content.Load<Texture2D>("Menu/buygame");
            clearall = Content.Load<Texture2D>("Menu/clearall");
            showtrial1 = Content.Load<Texture2D>("Menu/showtrial1");

            logo = Content.Load<Texture2D>("Logo");

            black = Content.Load<Texture2D>("black");

            lefthelper1 = Content.Load<Texture2D>("helpers/lefthelper1");
            righthelper1 = Content.Load<Texture2D>("helpers/righthelper1");
            lefthelper2 = Content.Load<Texture2D>("helpers/lefthelper2");
            righthelper2 = Content.Load<Texture2D>("helpers/righthelper2");
            lefthelper3 = Content.Load<Texture2D>("helpers/lefthelper3");
            righthelper3 = Content.Load<Texture2D>("helpers/righthelper3");
            chopstickleft = Content.Load<Texture2D>("helpers/chopstickleft");
            chopstickright = Content.Load<Texture2D>("helpers/chopstickright");

            T1 = Content.Load<Texture2D>("Menu/level/t1");
            T2 = Content.Load<Texture2D>("Menu/level/t2");
            T3 = Content.Load<Texture2D>("Menu/level/t3");
            T4 = Content.Load<Texture2D>("Menu/level/t4");
            T5 = Content.Load<Texture2D>("Menu/level/t5");
            T6 = Content.Load<Texture2D>("Menu/level/t6");
            T7 = Content.Load<Texture2D>("Menu/level/t7");
            T8 = Content.Load<Texture2D>("Menu/level/t8");
            T9 = Content.Load<Texture2D>("Menu/level/t9");
            T10 = Content.Load<Texture2D>("Menu/level/t10");
            T11 = Content.Load<Texture2D>("Menu/level/t11");
            T12 = Content.Load<Texture2D>("Menu/level/t12");
            T13 = Content.Load<Texture2D>("Menu/level/t13");
            T14 = Content.Load<Texture2D>("Menu/level/t14");
            T15 = Content.Load<Texture2D>("Menu/level/t15");
            T16 = Content.Load<Texture2D>("Menu/level/t16");
            T17 = Content.Load<Texture2D>("Menu/level/t17");
            T18 = Content.Load<Texture2D>("Menu/level/t18");
            T19 = Content.Load<Texture2D>("Menu/level/t19");
            T20 = Content.Load<Texture2D>("Menu/level/t20");
            cleardata1 = Content.Load<Texture2D>("Menu/level/cleardata");

            lefthelper = lefthelper1;
            righthelper = righthelper1;

            background1 = Content.Load<Texture2D>("background/background1");
            background2 = Content.Load<Texture2D>("background/background2");
            background3 = Content.Load<Texture2D>("background/background3");
            background4 = Content.Load<Texture2D>("background/background4");

            currentbackground = background1;
            backgroundTexture = Content.Load<Texture2D>("background/background1");
            viewportRect = new Rectangle(0, 0, graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height);

            // Initialize Audio
            if (!loadaudio)
            {
                audioEngine = new AudioEngine("Content\\Audio\\chopsticks.xgs");
                waveBank = new WaveBank(audioEngine, "Content\\Audio\\Wave Bank.xwb");
                soundBank = new SoundBank(audioEngine, "Content\\Audio\\Sound Bank.xsb");

                music = soundBank.GetCue("music");
                crowdright = soundBank.GetCue("crowdright");
                crowdwrong = soundBank.GetCue("crowdwrong");
                error = soundBank.GetCue("error");
                select = soundBank.GetCue("select");

                music.Play();

                loadaudio = true;
            }

            if (gamestate == 0)
            {
                trayXstart = 600; trayYstart = 655;
                sushiroll1Xstart = 500; sushiroll1Ystart = 0;

                rectangleTexture = Content.Load<Texture2D>("Ground");
                rectangleOrigin = new Vector2(rectangleTexture.Width / 2, rectangleTexture.Height / 2);
                rectangleBody = BodyFactory.Instance.CreateRectangleBody(
                rectangleTexture.Height, rectangleTexture.Width, 1.000f);
                rectangleBody.Position = new Vector2(650, 730);
                rectangleBody.IsStatic = true;
                simulator.Add(rectangleBody);
                rectangleGeom = GeomFactory.Instance.CreateRectangleGeom(
                rectangleBody, rectangleTexture.Width, rectangleTexture.Height);
                rectangleGeom.RestitutionCoefficient = 0.3f;
                rectangleGeom.FrictionCoefficient = 0.5f;
                simulator.Add(rectangleGeom);

                soysaucetrayTexture = Content.Load<Texture2D>("soysaucetray");
                soysaucetrayOrigin = new Vector2(soysaucetrayTexture.Width / 2, soysaucetrayTexture.Height / 2);
                soysaucetrayBody = BodyFactory.Instance.CreateRectangleBody(
                soysaucetrayTexture.Height, soysaucetrayTexture.Width, 1.000f);

                Vertices soysaucevertices = new Vertices();
                soysaucevertices.Add(new Vector2(-150, -15));
                soysaucevertices.Add(new Vector2(-150, -25));
                soysaucevertices.Add(new Vector2(-120, -25));
                soysaucevertices.Add(new Vector2(-90, 15));
                soysaucevertices.Add(new Vector2(90, 15));
                soysaucevertices.Add(new Vector2(120, -25));
                soysaucevertices.Add(new Vector2(150, -25));
                soysaucevertices.Add(new Vector2(150, -15));
                soysaucevertices.Add(new Vector2(130, -15));
                soysaucevertices.Add(new Vector2(100, 25));
                soysaucevertices.Add(new Vector2(-100, 25));
                soysaucevertices.Add(new Vector2(-130, -15));
                soysaucetrayGeom = new Geom(soysaucetrayBody, soysaucevertices, 11.0f);

                soysaucetrayBody.Position = new Vector2(trayXstart, trayYstart);
                simulator.Add(soysaucetrayBody);
                soysaucetrayBody.IsStatic = true;
                soysaucetrayGeom.RestitutionCoefficient = 0.3f;
                soysaucetrayGeom.FrictionCoefficient = 0.5f;
                simulator.Add(soysaucetrayGeom);

                sushiroll1Texture = Content.Load<Texture2D>("sushiroll");
                sushiroll1Origin = new Vector2(sushiroll1Texture.Width / 2, sushiroll1Texture.Height / 2);
                sushiroll1Body = BodyFactory.Instance.CreateCircleBody(sushiroll1Texture.Width / 2, 15.000f);
                sushiroll1Body.Position = new Vector2(sushiroll1Xstart, sushiroll1Ystart);
                simulator.Add(sushiroll1Body);
                sushiroll1Geom = GeomFactory.Instance.CreateCircleGeom(sushiroll1Body,
                sushiroll1Texture.Width / 2, 48);
                sushiroll1Geom.RestitutionCoefficient = 0.3f;
                sushiroll1Geom.FrictionCoefficient = 0.5f;
                simulator.Add(sushiroll1Geom);
            }
            else if (gamestate == 2)
            {
                if (level == 1)
                {
                    platformXstart = 1050; platformYstart = 675;
                    platform2Xstart = 250; platform2Ystart = 675;
                    trayXstart = 1050; trayYstart = 655;
                    sushiroll1Xstart = 250; sushiroll1Ystart = 570;
                    lstickx = 200; lsticky = 200;
                    rstickx = 900; rsticky = 200;
                }
                if (level == 2)
                {
                    platformXstart = 1050; platformYstart = 325;
                    platform2Xstart = 250; platform2Ystart = 325;
                    platform3Xstart = 650; platform3Ystart = 675;
                    trayXstart = 650; trayYstart = 625;
                    sushiroll1Xstart = 150; sushiroll1Ystart = 225;
                    sushiroll2Xstart = 1150; sushiroll2Ystart = 225;
                    lstickx = 200; lsticky = 200;
                    rstickx = 900; rsticky = 200;
                }
                if (level == 3)
                {
                    platformXstart = 350; platformYstart = 275;
                    platform2Xstart = 350; platform2Ystart = 675;
                    trayXstart = 350; trayYstart = 625;
                    sushiroll1Xstart = 350; sushiroll1Ystart = 175;
                    lstickx = 200; lsticky = 200;
                    rstickx = 900; rsticky = 200;
                }
                if (level == 4 || level == 7)
                {
                    vert2Xstart = 625; vert2Ystart = 50;
                    vert3Xstart = 625; vert3Ystart = 550;
                    platformXstart = 250; platformYstart = 675;
                    platform2Xstart = 1050; platform2Ystart = 675;
                    trayXstart = 1050; trayYstart = 625;
                    sushiroll1Xstart = 250; sushiroll1Ystart = 575;
                    lstickx = 200; lsticky = 200;
                    rstickx = 400; rsticky = 200;
                }
                if (level == 5 || level == 11)
                {
                    platformXstart = 650; platformYstart = 350;
                    platform2Xstart = 650; platform2Ystart = 675;
                    trayXstart = 650; trayYstart = 300;
                    sushiroll1Xstart = 550; sushiroll1Ystart = 575;
                    sushiroll2Xstart = 700; sushiroll2Ystart = 575;
                    if (level == 5)
                    {
                        lstickx = 200; lsticky = 200;
                        rstickx = 900; rsticky = 200;
                    }
                    else
                    {
                        lstickx = 200; lsticky = 400;
                        rstickx = 900; rsticky = 400;
                    }
                }
                if (level == 6 || level == 10)
                {
                    platformXstart = 300; platformYstart = 675;
                    platform2Xstart = 1050; platform2Ystart = 675;
                    vert3Xstart = 625; vert3Ystart = 50;
                    vert32Xstart = 625; vert32Ystart = 665;
                    lstickx = 200; lsticky = 200;
                    rstickx = 900; rsticky = 200;
                }
                if (level == 8)
                {
                    platformXstart = 250; platformYstart = 675;
                    platform2Xstart = 1050; platform2Ystart = 275;
                    platform3Xstart = 650; platform3Ystart = 200;
                    platform4Xstart = 250; platform4Ystart = 425;
                    trayXstart = 1050; trayYstart = 225;
                    onigiriX = 250; onigiriY = 575;
                    lstickx = 200; lsticky = 200;
                    rstickx = 900; rsticky = 200;
                }
                if (level == 9)
                {
                    vert2Xstart = 625; vert2Ystart = 50;
                    vert22Xstart = 625; vert22Ystart = 300;
                    vert3Xstart = 625; vert3Ystart = 675;
                    platformXstart = 250; platformYstart = 675;
                    platform2Xstart = 1050; platform2Ystart = 675;
                    trayXstart = 1050; trayYstart = 625;
                    sushiX = 250; sushiY = 625;
                    lstickx = 200; lsticky = 200;
                    rstickx = 900; rsticky = 200;
                }
                if (level == 12)
                {
                    platformXstart = 250; platformYstart = 200;
                    platform2Xstart = 650; platform2Ystart = 675;
                    trayXstart = 650; trayYstart = 625;
                    sushiroll1Xstart = 350; sushiroll1Ystart = 50;
                    block1X = 650; block1Y = 250;
                    block2X = 800; block2Y = 375;
                    block3X = 650; block3Y = 525;
                    block4X = 500; block4Y = 375;
                    lstickx = 500; lsticky = 200;
                    rstickx = 700; rsticky = 200;
                }
                if (level == 13)
                {
                    vert2Xstart = 625; vert2Ystart = 675;
                    vert22Xstart = 625; vert22Ystart = 425;
                    vert3Xstart = 625; vert3Ystart = 50;
                    platformXstart = 250; platformYstart = 675;
                    platform2Xstart = 1050; platform2Ystart = 275;
                    trayXstart = 1050; trayYstart = 225;
                    sushiroll1Xstart = 250; sushiroll1Ystart = 575;
                    lstickx = 200; lsticky = 200;
                    rstickx = 900; rsticky = 200;
                }
                if (level == 14)
                {
                    vert2Xstart = 625; vert2Ystart = 675;
                    vert22Xstart = 625; vert22Ystart = 400;
                    vert3Xstart = 625; vert3Ystart = 25;
                    block1X = 225; block1Y = 590;
                    block2X = -50; block2Y = -50;
                    block3X = -50; block3Y = -50;
                    block4X = -50; block4Y = -50;
                    platformXstart = 1050; platformYstart = 200;
                    platform2Xstart = 250; platform2Ystart = 200;
                    platform3Xstart = 250; platform3Ystart = 600;
                    trayXstart = 1050; trayYstart = 150;
                    sushiX = 250; sushiY = 100;
                    lstickx = 200; lsticky = 200;
                    rstickx = 900; rsticky = 200;
                }
                if (level == 15)
                {
                    platformXstart = 650; platformYstart = 250;
                    platform2Xstart = 350; platform2Ystart = 375;
                    platform3Xstart = 950; platform3Ystart = 375;
                    platform4Xstart = 650; platform4Ystart = 675;
                    trayXstart = 650; trayYstart = 200;
                    sushiX = 650; sushiY = 550;
                    lstickx = 200; lsticky = 200;
                    rstickx = 900; rsticky = 200;
                }
                if (level == 16 || level == 18)
                {
                    platformXstart = 650; platformYstart = 655;
                    lstickx = 200; lsticky = 200;
                    rstickx = 900; rsticky = 200;
                }
                if (level == 17)
                {
                    platformXstart = 650; platformYstart = 375;
                    platform2Xstart = 650; platform2Ystart = 675;
                    lstickx = 200; lsticky = 200;
                    rstickx = 900; rsticky = 200;
                }
                if (level == 19)
                {
                    platformXstart = 650; platformYstart = 275;
                    platform2Xstart = 650; platform2Ystart = 675;
                    lstickx = 200; lsticky = 200;
                    rstickx = 900; rsticky = 200;
                }
                if (level == 20)
                {
                    platformXstart = 650; platformYstart = 375;
                    platform2Xstart = 650; platform2Ystart = 675;
                    lstickx = 200; lsticky = 200;
                    rstickx = 900; rsticky = 200;
                }

                if (level == 21 || level == 1)
                {
                    rectangleTexture = Content.Load<Texture2D>("Ground");
                    rectangleOrigin = new Vector2(rectangleTexture.Width / 2, rectangleTexture.Height / 2);
                    rectangleBody = BodyFactory.Instance.CreateRectangleBody(
                    rectangleTexture.Height, rectangleTexture.Width, 1.000f);
                    rectangleBody.Position = new Vector2(650, 730);
                    rectangleBody.IsStatic = true;
                    simulator.Add(rectangleBody);
                    rectangleGeom = GeomFactory.Instance.CreateRectangleGeom(
                    rectangleBody, rectangleTexture.Width, rectangleTexture.Height);
                    rectangleGeom.RestitutionCoefficient = 0.3f;
                    rectangleGeom.FrictionCoefficient = 0.5f;
                    simulator.Add(rectangleGeom);
                }
                if (level > 1)
                {
                    platformTexture = Content.Load<Texture2D>("Platform2");
                    platformOrigin = new Vector2(platformTexture.Width / 2, platformTexture.Height / 2);
                    platformBody = BodyFactory.Instance.CreateRectangleBody(
                    platformTexture.Height, platformTexture.Width, 1.000f);
                    platformBody.Position = new Vector2(platformXstart, platformYstart);
                    platformBody.IsStatic = true;
                    simulator.Add(platformBody);
                    platformGeom = GeomFactory.Instance.CreateRectangleGeom(
                    platformBody, platformTexture.Width, platformTexture.Height);
                    platformGeom.RestitutionCoefficient = 0.3f;
                    platformGeom.FrictionCoefficient = 0.5f;
                    simulator.Add(platformGeom);
                }
                if ((level > 1 && level < 16) ||
                    level == 17 ||
                    level == 19 ||
                    level == 20)
                {
                    platform2Texture = Content.Load<Texture2D>("platform2");
                    platform2Origin = new Vector2(platform2Texture.Width / 2, platform2Texture.Height / 2);
                    platform2Body = BodyFactory.Instance.CreateRectangleBody(
                    platform2Texture.Height, platform2Texture.Width, 1.000f);
                    platform2Body.Position = new Vector2(platform2Xstart, platform2Ystart);
                    platform2Body.IsStatic = true;
                    simulator.Add(platform2Body);
                    platform2Geom = GeomFactory.Instance.CreateRectangleGeom(
                    platform2Body, platform2Texture.Width, platform2Texture.Height);
                    platform2Geom.RestitutionCoefficient = 0.3f;
                    platform2Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(platform2Geom);
                }
                if (level == 2 || level == 15 || level == 8 || level == 14)
                {
                    platform3Texture = Content.Load<Texture2D>("platform2");
                    platform3Origin = new Vector2(platform3Texture.Width / 2, platform3Texture.Height / 2);
                    platform3Body = BodyFactory.Instance.CreateRectangleBody(
                    platform3Texture.Height, platform3Texture.Width, 1.000f);
                    platform3Body.Position = new Vector2(platform3Xstart, platform3Ystart);
                    platform3Body.IsStatic = true;
                    simulator.Add(platform3Body);
                    platform3Geom = GeomFactory.Instance.CreateRectangleGeom(
                    platform3Body, platform3Texture.Width, platform3Texture.Height);
                    platform3Geom.RestitutionCoefficient = 0.3f;
                    platform3Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(platform3Geom);
                }
                if (level == 8 || level == 15)
                {
                    platform4Texture = Content.Load<Texture2D>("platform2");
                    platform4Origin = new Vector2(platform4Texture.Width / 2, platform4Texture.Height / 2);
                    platform4Body = BodyFactory.Instance.CreateRectangleBody(
                    platform4Texture.Height, platform4Texture.Width, 1.000f);
                    platform4Body.Position = new Vector2(platform4Xstart, platform4Ystart);
                    platform4Body.IsStatic = true;
                    simulator.Add(platform4Body);
                    platform4Geom = GeomFactory.Instance.CreateRectangleGeom(
                    platform4Body, platform4Texture.Width, platform4Texture.Height);
                    platform4Geom.RestitutionCoefficient = 0.3f;
                    platform4Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(platform4Geom);
                }
                if (level < 6 ||
                    level == 7 ||
                    level == 8 ||
                    level == 9 ||
                    level == 11 ||
                    level == 12 ||
                    level == 13 ||
                    level == 14 ||
                    level == 15)
                {
                    soysaucetrayTexture = Content.Load<Texture2D>("soysaucetray");
                    soysaucetrayOrigin = new Vector2(soysaucetrayTexture.Width / 2, soysaucetrayTexture.Height / 2);
                    soysaucetrayBody = BodyFactory.Instance.CreateRectangleBody(
                    soysaucetrayTexture.Height, soysaucetrayTexture.Width, 1.000f);

                    Vertices soysaucevertices = new Vertices();
                    soysaucevertices.Add(new Vector2(-150, -15));
                    soysaucevertices.Add(new Vector2(-150, -25));
                    soysaucevertices.Add(new Vector2(-120, -25));
                    soysaucevertices.Add(new Vector2(-90, 15));
                    soysaucevertices.Add(new Vector2(90, 15));
                    soysaucevertices.Add(new Vector2(120, -25));
                    soysaucevertices.Add(new Vector2(150, -25));
                    soysaucevertices.Add(new Vector2(150, -15));
                    soysaucevertices.Add(new Vector2(130, -15));
                    soysaucevertices.Add(new Vector2(100, 25));
                    soysaucevertices.Add(new Vector2(-100, 25));
                    soysaucevertices.Add(new Vector2(-130, -15));
                    soysaucevertices.SubDivideEdges(10f);
                    soysaucetrayGeom = new Geom(soysaucetrayBody, soysaucevertices, 11.0f);

                    soysaucetrayBody.Position = new Vector2(trayXstart, trayYstart);
                    simulator.Add(soysaucetrayBody);
                    soysaucetrayBody.IsStatic = true;
                    soysaucetrayGeom.RestitutionCoefficient = 0.3f;
                    soysaucetrayGeom.FrictionCoefficient = 0.5f;
                    simulator.Add(soysaucetrayGeom);
                }
                if (level < 6 ||
                    level == 7 ||
                    level == 11 ||
                    level == 12 ||
                    level == 13)
                {
                    sushiroll1Texture = Content.Load<Texture2D>("sushiroll");
                    sushiroll1Origin = new Vector2(sushiroll1Texture.Width / 2, sushiroll1Texture.Height / 2);
                    sushiroll1Body = BodyFactory.Instance.CreateCircleBody(sushiroll1Texture.Width / 2, 15.000f);
                    sushiroll1Body.Position = new Vector2(sushiroll1Xstart, sushiroll1Ystart);
                    simulator.Add(sushiroll1Body);
                    sushiroll1Geom = GeomFactory.Instance.CreateCircleGeom(sushiroll1Body,
                    sushiroll1Texture.Width / 2, 48);
                    sushiroll1Geom.RestitutionCoefficient = 0.3f;
                    sushiroll1Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(sushiroll1Geom);
                }
                if (level == 2 ||
                level == 5 ||
                level == 11)
                {
                    sushiroll2Texture = Content.Load<Texture2D>("sushiroll");
                    sushiroll2Origin = new Vector2(sushiroll2Texture.Width / 2, sushiroll2Texture.Height / 2);
                    sushiroll2Body = BodyFactory.Instance.CreateCircleBody(sushiroll2Texture.Width / 2, 15.000f);
                    sushiroll2Body.Position = new Vector2(sushiroll2Xstart, sushiroll2Ystart);
                    simulator.Add(sushiroll2Body);
                    sushiroll2Geom = GeomFactory.Instance.CreateCircleGeom(sushiroll2Body,
                    sushiroll2Texture.Width / 2, 48);
                    sushiroll2Geom.RestitutionCoefficient = 0.3f;
                    sushiroll2Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(sushiroll2Geom);
                }
                if (level == 4 ||
                level == 9 ||
                level == 13 ||
                level == 14)
                {
                    vert2Texture = Content.Load<Texture2D>("blocks/vert2");
                    vert2Origin = new Vector2(vert2Texture.Width / 2, vert2Texture.Height / 2);
                    vert2Body = BodyFactory.Instance.CreateRectangleBody(
                    vert2Texture.Height, vert2Texture.Width, 1.000f);
                    vert2Body.Position = new Vector2(vert2Xstart, vert2Ystart);
                    vert2Body.IsStatic = true;
                    simulator.Add(vert2Body);
                    vert2Geom = GeomFactory.Instance.CreateRectangleGeom(
                    vert2Body, vert2Texture.Width, vert2Texture.Height);
                    vert2Geom.RestitutionCoefficient = 0.3f;
                    vert2Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(vert2Geom);
                }
                if (level == 9 ||
                level == 13 ||
                level == 14)
                {
                    vert22Texture = Content.Load<Texture2D>("blocks/vert2");
                    vert22Origin = new Vector2(vert22Texture.Width / 2, vert22Texture.Height / 2);
                    vert22Body = BodyFactory.Instance.CreateRectangleBody(
                    vert22Texture.Height, vert22Texture.Width, 1.000f);
                    vert22Body.Position = new Vector2(vert22Xstart, vert22Ystart);
                    vert22Body.IsStatic = true;
                    simulator.Add(vert22Body);
                    vert22Geom = GeomFactory.Instance.CreateRectangleGeom(
                    vert22Body, vert22Texture.Width, vert22Texture.Height);
                    vert22Geom.RestitutionCoefficient = 0.3f;
                    vert22Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(vert22Geom);
                }
                if (level == 4 ||
                level == 9 ||
                level == 10 ||
                level == 13 ||
                level == 14)
                {
                    vert3Texture = Content.Load<Texture2D>("blocks/vert3");
                    vert3Origin = new Vector2(vert3Texture.Width / 2, vert3Texture.Height / 2);
                    vert3Body = BodyFactory.Instance.CreateRectangleBody(
                    vert3Texture.Height, vert3Texture.Width, 1.000f);
                    vert3Body.Position = new Vector2(vert3Xstart, vert3Ystart);
                    vert3Body.IsStatic = true;
                    simulator.Add(vert3Body);
                    vert3Geom = GeomFactory.Instance.CreateRectangleGeom(
                    vert3Body, vert3Texture.Width, vert3Texture.Height);
                    vert3Geom.RestitutionCoefficient = 0.3f;
                    vert3Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(vert3Geom);
                }
                if (level == 10)
                {
                    vert32Texture = Content.Load<Texture2D>("blocks/vert3");
                    vert32Origin = new Vector2(vert32Texture.Width / 2, vert32Texture.Height / 2);
                    vert32Body = BodyFactory.Instance.CreateRectangleBody(
                    vert32Texture.Height, vert32Texture.Width, 1.000f);
                    vert32Body.Position = new Vector2(vert32Xstart, vert32Ystart);
                    vert32Body.IsStatic = true;
                    simulator.Add(vert32Body);
                    vert32Geom = GeomFactory.Instance.CreateRectangleGeom(
                    vert32Body, vert32Texture.Width, vert32Texture.Height);
                    vert32Geom.RestitutionCoefficient = 0.3f;
                    vert32Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(vert32Geom);
                }

                if (level == 5 ||
                    level == 12 ||
                    level == 14)
                {
                    lvl18_block1Texture = Content.Load<Texture2D>("blocks/block");
                    lvl18_block1Origin = new Vector2(lvl18_block1Texture.Width / 2, lvl18_block1Texture.Height / 2);
                    lvl18_block1Body = BodyFactory.Instance.CreateRectangleBody(
                    lvl18_block1Texture.Height, lvl18_block1Texture.Width, 1.000f);
                    lvl18_block1Body.Position = new Vector2(block1X, block1Y);
                    lvl18_block1Body.IsStatic = true;
                    simulator.Add(lvl18_block1Body);
                    lvl18_block1Geom = GeomFactory.Instance.CreateRectangleGeom(
                    lvl18_block1Body, lvl18_block1Texture.Width, lvl18_block1Texture.Height);
                    lvl18_block1Geom.RestitutionCoefficient = 0.3f;
                    lvl18_block1Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(lvl18_block1Geom);

                    lvl18_block2Texture = Content.Load<Texture2D>("blocks/block");
                    lvl18_block2Origin = new Vector2(lvl18_block2Texture.Width / 2, lvl18_block2Texture.Height / 2);
                    lvl18_block2Body = BodyFactory.Instance.CreateRectangleBody(
                    lvl18_block2Texture.Height, lvl18_block2Texture.Width, 1.000f);
                    lvl18_block2Body.Position = new Vector2(block2X, block2Y);
                    lvl18_block2Body.IsStatic = true;
                    simulator.Add(lvl18_block2Body);
                    lvl18_block2Geom = GeomFactory.Instance.CreateRectangleGeom(
                    lvl18_block2Body, lvl18_block2Texture.Width, lvl18_block2Texture.Height);
                    lvl18_block2Geom.RestitutionCoefficient = 0.3f;
                    lvl18_block2Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(lvl18_block2Geom);

                    lvl18_block3Texture = Content.Load<Texture2D>("blocks/block");
                    lvl18_block3Origin = new Vector2(lvl18_block3Texture.Width / 2, lvl18_block3Texture.Height / 2);
                    lvl18_block3Body = BodyFactory.Instance.CreateRectangleBody(
                    lvl18_block3Texture.Height, lvl18_block3Texture.Width, 1.000f);
                    lvl18_block3Body.Position = new Vector2(block3X, block3Y);
                    lvl18_block3Body.IsStatic = true;
                    simulator.Add(lvl18_block3Body);
                    lvl18_block3Geom = GeomFactory.Instance.CreateRectangleGeom(
                    lvl18_block3Body, lvl18_block3Texture.Width, lvl18_block3Texture.Height);
                    lvl18_block3Geom.RestitutionCoefficient = 0.3f;
                    lvl18_block3Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(lvl18_block3Geom);

                    lvl18_block4Texture = Content.Load<Texture2D>("blocks/block");
                    lvl18_block4Origin = new Vector2(lvl18_block4Texture.Width / 2, lvl18_block4Texture.Height / 2);
                    lvl18_block4Body = BodyFactory.Instance.CreateRectangleBody(
                    lvl18_block4Texture.Height, lvl18_block4Texture.Width, 1.000f);
                    lvl18_block4Body.Position = new Vector2(block4X, block4Y);
                    lvl18_block4Body.IsStatic = true;
                    simulator.Add(lvl18_block4Body);
                    lvl18_block4Geom = GeomFactory.Instance.CreateRectangleGeom(
                    lvl18_block4Body, lvl18_block4Texture.Width, lvl18_block4Texture.Height);
                    lvl18_block4Geom.RestitutionCoefficient = 0.3f;
                    lvl18_block4Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(lvl18_block4Geom);
                }

                if (level == 6 ||
                    level == 10)
                {
                    chopstick1Texture = Content.Load<Texture2D>("levels/sushi/chopstick");
                    chopstick1Origin = new Vector2(chopstick1Texture.Width / 2, chopstick1Texture.Height / 2);
                    chopstick1Body = BodyFactory.Instance.CreateRectangleBody(
                    chopstick1Texture.Height, chopstick1Texture.Width, 1.000f);

                    Vertices chopstick1vertices = new Vertices();
                    chopstick1vertices.Add(new Vector2(-243, -6));
                    chopstick1vertices.Add(new Vector2(243, -4));
                    chopstick1vertices.Add(new Vector2(243, 4));
                    chopstick1vertices.Add(new Vector2(-243, 6));
                    chopstick1vertices.SubDivideEdges(10f);
                    chopstick1Geom = new Geom(chopstick1Body, chopstick1vertices, 1.0f);

                    chopstick1Body.Position = new Vector2(285, 600);
                    simulator.Add(chopstick1Body);
                    chopstick1Geom.RestitutionCoefficient = 0.3f;
                    chopstick1Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(chopstick1Geom);

                    chopstick2Texture = Content.Load<Texture2D>("levels/sushi/chopstick");
                    chopstick2Origin = new Vector2(chopstick2Texture.Width / 2, chopstick2Texture.Height / 2);
                    chopstick2Body = BodyFactory.Instance.CreateRectangleBody(
                    chopstick2Texture.Height, chopstick2Texture.Width, 1.000f);

                    Vertices chopstick2vertices = new Vertices();
                    chopstick2vertices.Add(new Vector2(-243, -6));
                    chopstick2vertices.Add(new Vector2(243, -4));
                    chopstick2vertices.Add(new Vector2(243, 4));
                    chopstick2vertices.Add(new Vector2(-243, 6));
                    chopstick2vertices.SubDivideEdges(10f);
                    chopstick2Geom = new Geom(chopstick2Body, chopstick2vertices, 1.0f);

                    chopstick2Body.Position = new Vector2(275, 625);
                    simulator.Add(chopstick2Body);
                    chopstick2Geom.RestitutionCoefficient = 0.3f;
                    chopstick2Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(chopstick2Geom);

                    chopsticktrayTexture = Content.Load<Texture2D>("levels/sushi/chopsticktray");
                    chopsticktrayOrigin = new Vector2(chopsticktrayTexture.Width / 2, chopsticktrayTexture.Height / 2);
                    chopsticktrayBody = BodyFactory.Instance.CreateRectangleBody(
                    chopsticktrayTexture.Height, chopsticktrayTexture.Width, 1.000f);

                    Vertices chopsticktrayvertices = new Vertices();
                    chopsticktrayvertices.Add(new Vector2(-100, 150));
                    chopsticktrayvertices.Add(new Vector2(-100, -150));
                    chopsticktrayvertices.Add(new Vector2(-50, -150));
                    chopsticktrayvertices.Add(new Vector2(-50, 100));
                    chopsticktrayvertices.Add(new Vector2(50, 100));
                    chopsticktrayvertices.Add(new Vector2(50, -150));
                    chopsticktrayvertices.Add(new Vector2(100, -150));
                    chopsticktrayvertices.Add(new Vector2(100, 150));
                    chopsticktrayGeom = new Geom(chopsticktrayBody, chopsticktrayvertices, 11.0f);

                    chopsticktrayBody.Position = new Vector2(1050, 500);
                    simulator.Add(chopsticktrayBody);
                    chopsticktrayBody.IsStatic = true;
                    chopsticktrayGeom.RestitutionCoefficient = 0.3f;
                    chopsticktrayGeom.FrictionCoefficient = 0.5f;
                    simulator.Add(chopsticktrayGeom);
                }

                if (level == 7)
                {
                    vertTexture = Content.Load<Texture2D>("blocks/vert");
                    vertOrigin = new Vector2(vertTexture.Width / 2, vertTexture.Height / 2);
                    vertBody = BodyFactory.Instance.CreateRectangleBody(
                    vertTexture.Height, vertTexture.Width, 1.000f);
                    vertBody.Position = new Vector2(625, 357);
                    vertBody.IsStatic = true;
                    simulator.Add(vertBody);
                    vertGeom = GeomFactory.Instance.CreateRectangleGeom(
                    vertBody, vertTexture.Width, vertTexture.Height);
                    vertGeom.RestitutionCoefficient = 0.3f;
                    vertGeom.FrictionCoefficient = 0.5f;
                    simulator.Add(vertGeom);
                }

                if (level == 8)
                {
                    onigiriTexture = Content.Load<Texture2D>("levels/sushi/onigiri");
                    onigiriOrigin = new Vector2(onigiriTexture.Width / 2, onigiriTexture.Height / 2);
                    onigiriBody = BodyFactory.Instance.CreateRectangleBody(
                    onigiriTexture.Height, onigiriTexture.Width, 15f);
                    Vertices onigirivertices = new Vertices();
                    onigirivertices.Add(new Vector2(-90, 70));
                    onigirivertices.Add(new Vector2(-70, -10));
                    onigirivertices.Add(new Vector2(0, -80));
                    onigirivertices.Add(new Vector2(70, -10));
                    onigirivertices.Add(new Vector2(90, 70));
                    onigirivertices.Add(new Vector2(0, 75));
                    onigiriGeom = new Geom(onigiriBody, onigirivertices, 4);
                    onigiriBody.Position = new Vector2(onigiriX, onigiriY);
                    simulator.Add(onigiriBody);
                    onigiriGeom.RestitutionCoefficient = 0.3f;
                    onigiriGeom.FrictionCoefficient = 0.5f;
                    simulator.Add(onigiriGeom);
                }

                if (level == 9 ||
                level == 14 ||
                level == 15)
                {
                    sushiTexture = Content.Load<Texture2D>("levels/sushi/sushi");
                    sushiOrigin = new Vector2(sushiTexture.Width / 2, sushiTexture.Height / 2);
                    sushiBody = BodyFactory.Instance.CreateRectangleBody(
                    sushiTexture.Height, sushiTexture.Width, 20f);
                    Vertices sushivertices = new Vertices();
                    sushivertices.Add(new Vector2(-80, -10));
                    sushivertices.Add(new Vector2(-90, -25));
                    sushivertices.Add(new Vector2(-85, -35));
                    sushivertices.Add(new Vector2(70, -35));
                    sushivertices.Add(new Vector2(90, -15));
                    sushivertices.Add(new Vector2(75, -5));
                    sushivertices.Add(new Vector2(72, 25));
                    sushivertices.Add(new Vector2(60, 36));
                    sushivertices.Add(new Vector2(-60, 36));
                    sushivertices.Add(new Vector2(-75, 25));
                    sushiGeom = new Geom(sushiBody, sushivertices, 4);
                    sushiBody.Position = new Vector2(sushiX, sushiY);
                    simulator.Add(sushiBody);
                    sushiGeom.RestitutionCoefficient = 0.3f;
                    sushiGeom.FrictionCoefficient = 0.5f;
                    simulator.Add(sushiGeom);
                }

                if (level == 16)
                {
                    lvl16_1Texture = Content.Load<Texture2D>("levels/lvl16_1");
                    lvl16_1Origin = new Vector2(lvl16_1Texture.Width / 2, lvl16_1Texture.Height / 2);
                    lvl16_1Body = BodyFactory.Instance.CreateRectangleBody(
                    lvl16_1Texture.Height, lvl16_1Texture.Width, 50f);
                    Vertices lvl16_1vertices = new Vertices();
                    lvl16_1vertices.Add(new Vector2(-100, 0));
                    lvl16_1vertices.Add(new Vector2(-50, 0));
                    lvl16_1vertices.Add(new Vector2(-50, -50));
                    lvl16_1vertices.Add(new Vector2(50, -50));
                    lvl16_1vertices.Add(new Vector2(50, 0));
                    lvl16_1vertices.Add(new Vector2(100, 0));
                    lvl16_1vertices.Add(new Vector2(100, 50));
                    lvl16_1vertices.Add(new Vector2(-100, 50));
                    lvl16_1vertices.SubDivideEdges(10f);
                    lvl16_1Geom = new Geom(lvl16_1Body, lvl16_1vertices, 11.0f);
                    lvl16_1Body.Position = new Vector2(650, 480);
                    simulator.Add(lvl16_1Body);
                    lvl16_1Geom.RestitutionCoefficient = 0.3f;
                    lvl16_1Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(lvl16_1Geom);

                    lvl16_2Texture = Content.Load<Texture2D>("levels/lvl17_2");
                    lvl16_2Origin = new Vector2(lvl16_2Texture.Width / 2, lvl16_2Texture.Height / 2);
                    lvl16_2Body = BodyFactory.Instance.CreateRectangleBody(
                    lvl16_2Texture.Height, lvl16_2Texture.Width, 50f);
                    Vertices lvl16_2vertices = new Vertices();
                    lvl16_2vertices.Add(new Vector2(-100, -50));
                    lvl16_2vertices.Add(new Vector2(-55, -50));
                    lvl16_2vertices.Add(new Vector2(-55, 0));
                    lvl16_2vertices.Add(new Vector2(55, 0));
                    lvl16_2vertices.Add(new Vector2(55, -50));
                    lvl16_2vertices.Add(new Vector2(100, -50));
                    lvl16_2vertices.Add(new Vector2(100, 50));
                    lvl16_2vertices.Add(new Vector2(-100, 50));
                    lvl16_2vertices.SubDivideEdges(10f);
                    lvl16_2Geom = new Geom(lvl16_2Body, lvl16_2vertices, 11.0f);
                    lvl16_2Body.Position = new Vector2(650, 580);
                    simulator.Add(lvl16_2Body);
                    lvl16_2Body.IsStatic = true;
                    lvl16_2Geom.RestitutionCoefficient = 0.3f;
                    lvl16_2Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(lvl16_2Geom);
                }

                if (level == 17)
                {
                    lvl17_1Texture = Content.Load<Texture2D>("levels/lvl17_1");
                    lvl17_1Origin = new Vector2(lvl17_1Texture.Width / 2, lvl17_1Texture.Height / 2);
                    lvl17_1Body = BodyFactory.Instance.CreateRectangleBody(
                    lvl17_1Texture.Height, lvl17_1Texture.Width, 50f);
                    Vertices lvl17_1vertices = new Vertices();
                    lvl17_1vertices.Add(new Vector2(-100, 0));
                    lvl17_1vertices.Add(new Vector2(-100, -50));
                    lvl17_1vertices.Add(new Vector2(100, -50));
                    lvl17_1vertices.Add(new Vector2(100, 0));
                    lvl17_1vertices.Add(new Vector2(50, 0));
                    lvl17_1vertices.Add(new Vector2(50, 50));
                    lvl17_1vertices.Add(new Vector2(-50, 50));
                    lvl17_1vertices.Add(new Vector2(-50, 0));
                    lvl17_1vertices.SubDivideEdges(10f);
                    lvl17_1Geom = new Geom(lvl17_1Body, lvl17_1vertices, 11.0f);
                    lvl17_1Body.Position = new Vector2(655, 580);
                    simulator.Add(lvl17_1Body);
                    lvl17_1Geom.RestitutionCoefficient = 0.3f;
                    lvl17_1Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(lvl17_1Geom);

                    lvl17_2Texture = Content.Load<Texture2D>("levels/lvl17_2");
                    lvl17_2Origin = new Vector2(lvl17_2Texture.Width / 2, lvl17_2Texture.Height / 2);
                    lvl17_2Body = BodyFactory.Instance.CreateRectangleBody(
                    lvl17_2Texture.Height, lvl17_2Texture.Width, 50f);
                    Vertices lvl17_2vertices = new Vertices();
                    lvl17_2vertices.Add(new Vector2(-100, -50));
                    lvl17_2vertices.Add(new Vector2(-55, -50));
                    lvl17_2vertices.Add(new Vector2(-55, 0));
                    lvl17_2vertices.Add(new Vector2(55, 0));
                    lvl17_2vertices.Add(new Vector2(55, -50));
                    lvl17_2vertices.Add(new Vector2(100, -50));
                    lvl17_2vertices.Add(new Vector2(100, 50));
                    lvl17_2vertices.Add(new Vector2(-100, 50));
                    lvl17_2vertices.SubDivideEdges(10f);
                    lvl17_2Geom = new Geom(lvl17_2Body, lvl17_2vertices, 11.0f);
                    lvl17_2Body.Position = new Vector2(650, 460);
                    simulator.Add(lvl17_2Body);
                    lvl17_2Geom.RestitutionCoefficient = 0.3f;
                    lvl17_2Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(lvl17_2Geom);
                }

                if (level == 18)
                {
                    lvl18_1Texture = Content.Load<Texture2D>("levels/3/lvl18_1");
                    lvl18_1Origin = new Vector2(lvl18_1Texture.Width / 2, lvl18_1Texture.Height / 2);
                    lvl18_1Body = BodyFactory.Instance.CreateRectangleBody(
                    lvl18_1Texture.Height, lvl18_1Texture.Width, 50f);
                    Vertices lvl18_1vertices = new Vertices();
                    lvl18_1vertices.Add(new Vector2(-100, 25));
                    lvl18_1vertices.Add(new Vector2(-100, -25));
                    lvl18_1vertices.Add(new Vector2(100, -25));
                    lvl18_1vertices.Add(new Vector2(100, 25));
                    lvl18_1vertices.Add(new Vector2(72, 25));
                    lvl18_1vertices.Add(new Vector2(30, -7));
                    lvl18_1vertices.Add(new Vector2(0, 25));
                    lvl18_1vertices.Add(new Vector2(-30, -7));
                    lvl18_1vertices.Add(new Vector2(-72, 22));
                    lvl18_1Geom = new Geom(lvl18_1Body, lvl18_1vertices, 11.0f);
                    lvl18_1Body.Position = new Vector2(270, 270);
                    simulator.Add(lvl18_1Body);
                    lvl18_1Geom.RestitutionCoefficient = 0.3f;
                    lvl18_1Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(lvl18_1Geom);

                    lvl18_2Texture = Content.Load<Texture2D>("levels/3/lvl18_2");
                    lvl18_2Origin = new Vector2(lvl18_2Texture.Width / 2, lvl18_2Texture.Height / 2);
                    lvl18_2Body = BodyFactory.Instance.CreateRectangleBody(
                    lvl18_2Texture.Height, lvl18_2Texture.Width, 70f);
                    Vertices lvl18_2vertices = new Vertices();
                    lvl18_2vertices.Add(new Vector2(-70, -35));
                    lvl18_2vertices.Add(new Vector2(-30, -62));
                    lvl18_2vertices.Add(new Vector2(0, -35));
                    lvl18_2vertices.Add(new Vector2(30, -62));
                    lvl18_2vertices.Add(new Vector2(70, -35));
                    lvl18_2vertices.Add(new Vector2(0, 62));
                    lvl18_2Geom = new Geom(lvl18_2Body, lvl18_2vertices, 11.0f);
                    lvl18_2Body.Position = new Vector2(1000, 285);
                    simulator.Add(lvl18_2Body);
                    lvl18_2Geom.RestitutionCoefficient = 0.3f;
                    lvl18_2Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(lvl18_2Geom);

                    lvl18_3Texture = Content.Load<Texture2D>("levels/3/lvl18_3");
                    lvl18_3Origin = new Vector2(lvl18_3Texture.Width / 2, lvl18_3Texture.Height / 2);
                    lvl18_3Body = BodyFactory.Instance.CreateRectangleBody(
                    lvl18_3Texture.Height, lvl18_3Texture.Width, 50f);
                    Vertices lvl18_3vertices = new Vertices();
                    lvl18_3vertices.Add(new Vector2(-100, 60));
                    lvl18_3vertices.Add(new Vector2(-100, -60));
                    lvl18_3vertices.Add(new Vector2(-72, -60));
                    lvl18_3vertices.Add(new Vector2(0, 42));
                    lvl18_3vertices.Add(new Vector2(72, -60));
                    lvl18_3vertices.Add(new Vector2(100, -60));
                    lvl18_3vertices.Add(new Vector2(100, 60));
                    lvl18_3Geom = new Geom(lvl18_3Body, lvl18_3vertices, 11.0f);
                    lvl18_3Body.Position = new Vector2(650, 570);
                    simulator.Add(lvl18_3Body);
                    lvl18_3Body.IsStatic = true;
                    lvl18_3Geom.RestitutionCoefficient = 0.3f;
                    lvl18_3Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(lvl18_3Geom);

                    lvl18_block1Texture = Content.Load<Texture2D>("blocks/block");
                    lvl18_block1Origin = new Vector2(lvl18_block1Texture.Width / 2, lvl18_block1Texture.Height / 2);
                    lvl18_block1Body = BodyFactory.Instance.CreateRectangleBody(
                    lvl18_block1Texture.Height, lvl18_block1Texture.Width, 1.000f);
                    lvl18_block1Body.Position = new Vector2(175, 325);
                    lvl18_block1Body.IsStatic = true;
                    simulator.Add(lvl18_block1Body);
                    lvl18_block1Geom = GeomFactory.Instance.CreateRectangleGeom(
                    lvl18_block1Body, lvl18_block1Texture.Width, lvl18_block1Texture.Height);
                    lvl18_block1Geom.RestitutionCoefficient = 0.3f;
                    lvl18_block1Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(lvl18_block1Geom);

                    lvl18_block2Texture = Content.Load<Texture2D>("blocks/block");
                    lvl18_block2Origin = new Vector2(lvl18_block2Texture.Width / 2, lvl18_block2Texture.Height / 2);
                    lvl18_block2Body = BodyFactory.Instance.CreateRectangleBody(
                    lvl18_block2Texture.Height, lvl18_block2Texture.Width, 1.000f);
                    lvl18_block2Body.Position = new Vector2(375, 325);
                    lvl18_block2Body.IsStatic = true;
                    simulator.Add(lvl18_block2Body);
                    lvl18_block2Geom = GeomFactory.Instance.CreateRectangleGeom(
                    lvl18_block2Body, lvl18_block2Texture.Width, lvl18_block2Texture.Height);
                    lvl18_block2Geom.RestitutionCoefficient = 0.3f;
                    lvl18_block2Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(lvl18_block2Geom);

                    lvl18_block3Texture = Content.Load<Texture2D>("blocks/block");
                    lvl18_block3Origin = new Vector2(lvl18_block3Texture.Width / 2, lvl18_block3Texture.Height / 2);
                    lvl18_block3Body = BodyFactory.Instance.CreateRectangleBody(
                    lvl18_block3Texture.Height, lvl18_block3Texture.Width, 1.000f);
                    lvl18_block3Body.Position = new Vector2(925, 325);
                    lvl18_block3Body.IsStatic = true;
                    simulator.Add(lvl18_block3Body);
                    lvl18_block3Geom = GeomFactory.Instance.CreateRectangleGeom(
                    lvl18_block3Body, lvl18_block3Texture.Width, lvl18_block3Texture.Height);
                    lvl18_block3Geom.RestitutionCoefficient = 0.3f;
                    lvl18_block3Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(lvl18_block3Geom);

                    lvl18_block4Texture = Content.Load<Texture2D>("blocks/block");
                    lvl18_block4Origin = new Vector2(lvl18_block4Texture.Width / 2, lvl18_block4Texture.Height / 2);
                    lvl18_block4Body = BodyFactory.Instance.CreateRectangleBody(
                    lvl18_block4Texture.Height, lvl18_block4Texture.Width, 1.000f);
                    lvl18_block4Body.Position = new Vector2(1075, 325);
                    lvl18_block4Body.IsStatic = true;
                    simulator.Add(lvl18_block4Body);
                    lvl18_block4Geom = GeomFactory.Instance.CreateRectangleGeom(
                    lvl18_block4Body, lvl18_block4Texture.Width, lvl18_block4Texture.Height);
                    lvl18_block4Geom.RestitutionCoefficient = 0.3f;
                    lvl18_block4Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(lvl18_block4Geom);
                }

                if (level == 19)
                {
                    lvl19_1Texture = Content.Load<Texture2D>("levels/lvl19_1");
                    lvl19_1Origin = new Vector2(lvl19_1Texture.Width / 2, lvl19_1Texture.Height / 2);
                    lvl19_1Body = BodyFactory.Instance.CreateRectangleBody(
                    lvl19_1Texture.Height, lvl19_1Texture.Width, 50f);
                    Vertices lvl19_1vertices = new Vertices();
                    lvl19_1vertices.Add(new Vector2(-93, 18));
                    lvl19_1vertices.Add(new Vector2(-93, -56));
                    lvl19_1vertices.Add(new Vector2(93, -56));
                    lvl19_1vertices.Add(new Vector2(93, 18));
                    lvl19_1vertices.Add(new Vector2(58, 18));
                    lvl19_1vertices.Add(new Vector2(58, -18));
                    lvl19_1vertices.Add(new Vector2(18, -18));
                    lvl19_1vertices.Add(new Vector2(18, 54));
                    lvl19_1vertices.Add(new Vector2(-18, 54));
                    lvl19_1vertices.Add(new Vector2(-18, -18));
                    lvl19_1vertices.Add(new Vector2(-58, -18));
                    lvl19_1vertices.Add(new Vector2(-58, 18));
                    lvl19_1vertices.SubDivideEdges(10f);
                    lvl19_1Geom = new Geom(lvl19_1Body, lvl19_1vertices, 11.0f);
                    lvl19_1Body.Position = new Vector2(650, 475);
                    simulator.Add(lvl19_1Body);
                    lvl19_1Geom.RestitutionCoefficient = 0.3f;
                    lvl19_1Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(lvl19_1Geom);

                    lvl19_2Texture = Content.Load<Texture2D>("levels/lvl19_2");
                    lvl19_2Origin = new Vector2(lvl19_2Texture.Width / 2, lvl19_2Texture.Height / 2);
                    lvl19_2Body = BodyFactory.Instance.CreateRectangleBody(
                    lvl19_2Texture.Height, lvl19_2Texture.Width, 50f);
                    Vertices lvl19_2vertices = new Vertices();
                    lvl19_2vertices.Add(new Vector2(-94, 18));
                    lvl19_2vertices.Add(new Vector2(-94, -16));
                    lvl19_2vertices.Add(new Vector2(-56, -16));
                    lvl19_2vertices.Add(new Vector2(-56, -54));
                    lvl19_2vertices.Add(new Vector2(-20, -54));
                    lvl19_2vertices.Add(new Vector2(-20, 18));
                    lvl19_2vertices.Add(new Vector2(20, 18));
                    lvl19_2vertices.Add(new Vector2(20, -54));
                    lvl19_2vertices.Add(new Vector2(56, -54));
                    lvl19_2vertices.Add(new Vector2(56, -16));
                    lvl19_2vertices.Add(new Vector2(94, -16));
                    lvl19_2vertices.Add(new Vector2(94, 18));
                    lvl19_2vertices.Add(new Vector2(56, 18));
                    lvl19_2vertices.Add(new Vector2(56, 56));
                    lvl19_2vertices.Add(new Vector2(-56, 56));
                    lvl19_2vertices.Add(new Vector2(-56, 18));
                    lvl19_2vertices.SubDivideEdges(10f);
                    lvl19_2Geom = new Geom(lvl19_2Body, lvl19_2vertices, 11.0f);
                    lvl19_2Body.Position = new Vector2(650, 525);
                    simulator.Add(lvl19_2Body);
                    lvl19_2Geom.RestitutionCoefficient = 0.3f;
                    lvl19_2Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(lvl19_2Geom);

                    lvl19_3Texture = Content.Load<Texture2D>("levels/lvl19_3");
                    lvl19_3Origin = new Vector2(lvl19_3Texture.Width / 2, lvl19_3Texture.Height / 2);
                    lvl19_3Body = BodyFactory.Instance.CreateRectangleBody(
                    lvl19_3Texture.Height, lvl19_3Texture.Width, 50f);
                    Vertices lvl19_3vertices = new Vertices();
                    lvl19_3vertices.Add(new Vector2(-94, 37));
                    lvl19_3vertices.Add(new Vector2(-94, -35));
                    lvl19_3vertices.Add(new Vector2(-58, -35));
                    lvl19_3vertices.Add(new Vector2(-58, 2));
                    lvl19_3vertices.Add(new Vector2(58, 2));
                    lvl19_3vertices.Add(new Vector2(58, -35));
                    lvl19_3vertices.Add(new Vector2(94, -35));
                    lvl19_3vertices.Add(new Vector2(94, 37));
                    lvl19_3vertices.SubDivideEdges(10f);
                    lvl19_3Geom = new Geom(lvl19_3Body, lvl19_3vertices, 11.0f);
                    lvl19_3Body.Position = new Vector2(650, 600);
                    simulator.Add(lvl19_3Body);
                    lvl19_3Geom.RestitutionCoefficient = 0.3f;
                    lvl19_3Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(lvl19_3Geom);
                }

                if (level == 20)
                {
                    lvl20_1Texture = Content.Load<Texture2D>("levels/lvl20_1");
                    lvl20_1Origin = new Vector2(lvl20_1Texture.Width / 2, lvl20_1Texture.Height / 2);
                    lvl20_1Body = BodyFactory.Instance.CreateRectangleBody(
                    lvl20_1Texture.Height, lvl20_1Texture.Width, 50f);
                    Vertices lvl20_1vertices = new Vertices();
                    lvl20_1vertices.Add(new Vector2(-50, 75));
                    lvl20_1vertices.Add(new Vector2(-50, -75));
                    lvl20_1vertices.Add(new Vector2(50, -75));
                    lvl20_1vertices.Add(new Vector2(50, 25));
                    lvl20_1vertices.Add(new Vector2(0, 25));
                    lvl20_1vertices.Add(new Vector2(0, 75));
                    lvl20_1vertices.SubDivideEdges(10f);
                    lvl20_1Geom = new Geom(lvl20_1Body, lvl20_1vertices, 11.0f);
                    lvl20_1Body.Position = new Vector2(600, 575);
                    simulator.Add(lvl20_1Body);
                    lvl20_1Geom.RestitutionCoefficient = 0.3f;
                    lvl20_1Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(lvl20_1Geom);

                    lvl20_2Texture = Content.Load<Texture2D>("levels/lvl20_2");
                    lvl20_2Origin = new Vector2(lvl20_2Texture.Width / 2, lvl20_2Texture.Height / 2);
                    lvl20_2Body = BodyFactory.Instance.CreateRectangleBody(
                    lvl20_2Texture.Height, lvl20_2Texture.Width, 50f);
                    Vertices lvl20_2vertices = new Vertices();
                    lvl20_2vertices.Add(new Vector2(-50, -25));
                    lvl20_2vertices.Add(new Vector2(-50, -75));
                    lvl20_2vertices.Add(new Vector2(50, -75));
                    lvl20_2vertices.Add(new Vector2(50, 75));
                    lvl20_2vertices.Add(new Vector2(0, 75));
                    lvl20_2vertices.Add(new Vector2(0, -25));
                    lvl20_2vertices.SubDivideEdges(10f);
                    lvl20_2Geom = new Geom(lvl20_2Body, lvl20_2vertices, 11.0f);
                    lvl20_2Body.Position = new Vector2(700, 575);
                    simulator.Add(lvl20_2Body);
                    lvl20_2Geom.RestitutionCoefficient = 0.3f;
                    lvl20_2Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(lvl20_2Geom);

                    lvl20_3Texture = Content.Load<Texture2D>("levels/lvl20_3");
                    lvl20_3Origin = new Vector2(lvl20_3Texture.Width / 2, lvl20_3Texture.Height / 2);
                    lvl20_3Body = BodyFactory.Instance.CreateRectangleBody(
                    lvl20_3Texture.Height, lvl20_3Texture.Width, 50f);
                    Vertices lvl20_3vertices = new Vertices();
                    lvl20_3vertices.Add(new Vector2(-47, 3));
                    lvl20_3vertices.Add(new Vector2(3, 3));
                    lvl20_3vertices.Add(new Vector2(3, -48));
                    lvl20_3vertices.Add(new Vector2(47, -48));
                    lvl20_3vertices.Add(new Vector2(47, 50));
                    lvl20_3vertices.Add(new Vector2(-47, 50));
                    lvl20_3vertices.SubDivideEdges(10f);
                    lvl20_3Geom = new Geom(lvl20_3Body, lvl20_3vertices, 11.0f);
                    lvl20_3Body.Position = new Vector2(650, 600);
                    simulator.Add(lvl20_3Body);
                    lvl20_3Geom.RestitutionCoefficient = 0.3f;
                    lvl20_3Geom.FrictionCoefficient = 0.5f;
                    simulator.Add(lvl20_3Geom);
                }

                leftstickTexture = Content.Load<Texture2D>("leftstick");
                leftstickOrigin = new Vector2(leftstickTexture.Width / 2, leftstickTexture.Height / 2);
                leftstickBody = BodyFactory.Instance.CreateCircleBody(leftstickTexture.Width / 2, 1.000f);
                leftstickBody.Position = new Vector2(lstickx, lsticky);
                simulator.Add(leftstickBody);
                leftstickGeom = GeomFactory.Instance.CreateCircleGeom(leftstickBody,
                leftstickTexture.Width / 2, 10);
                leftstickGeom.RestitutionCoefficient = 0.1f;
                leftstickGeom.FrictionCoefficient = 0.9f;
                simulator.Add(leftstickGeom);
                leftstickBody.IgnoreGravity = true;

                rightstickTexture = Content.Load<Texture2D>("rightstick");
                rightstickOrigin = new Vector2(rightstickTexture.Width / 2, rightstickTexture.Height / 2);
                rightstickBody = BodyFactory.Instance.CreateCircleBody(rightstickTexture.Width / 2, 1.000f);
                rightstickBody.Position = new Vector2(rstickx, rsticky);
                simulator.Add(rightstickBody);
                rightstickGeom = GeomFactory.Instance.CreateCircleGeom(rightstickBody,
                rightstickTexture.Width / 2, 10);
                rightstickGeom.RestitutionCoefficient = 0.1f;
                rightstickGeom.FrictionCoefficient = 0.9f;
                simulator.Add(rightstickGeom);
                rightstickBody.IgnoreGravity = true;
            }

            backgroundRectangle = new Rectangle(0, 0, graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height);
        }
    }

}
