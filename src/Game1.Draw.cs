/*
 * Renders one frame from state kept elsewhere in the partial class. A gamestate value picks the
 * screen: the title screen (0), the level select grid (1) or play (2). During play, the current
 * level decides which textured physics bodies and no-entry markers appear. Every sprite goes
 * through a single SpriteBatch Begin/End pair, so the order of the Draw calls is the layering:
 * background first, then the screen's content, then overlays such as prompts, training text, the
 * end-of-level panel and finally the logo cover. Body sprites read their Geom's Position and
 * Rotation on every frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace SimpleGame
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// The framework calls this for each frame it renders. Nothing is cached between calls:
        /// every branch recomputes positions from backgroundRectangle, viewportRect and the current
        /// Geom values, so a change to those fields shows on the next frame.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            // Clearing to black gives a defined base for the background drawn next with a variable
            // alpha, instead of whatever is left in the back buffer.
            GraphicsDevice.Clear(Color.Black);

            // The parameterless Begin uses deferred sorting. That means the layerDepth of 1 passed
            // to the rotated draws below has no effect, and call order alone decides which sprite
            // covers which; moving a Draw call moves its sprite in the stack.
            spriteBatch.Begin();

            // The background fills viewportRect, tinted white with an alpha taken from opacity and
            // truncated by the int cast; if opacity holds 127.9, the alpha is 127. The title
            // screen bodies and the logo use the same alpha, so they follow the same value.
            spriteBatch.Draw(currentbackground, viewportRect, new Color(255, 255, 255, (int)opacity));

            // Title screen. The title is centred with integer halves: a 1280x720
            // backgroundRectangle and a 600x200 title give (640-300, 360-100) = (340, 260).
            // Because Right and Bottom are halved rather than Width and Height, this centring
            // holds only when the rectangle starts at the origin.
            if (gamestate == 0)
            {
                spriteBatch.Draw(title, new Vector2(backgroundRectangle.Right / 2 - title.Width / 2, backgroundRectangle.Bottom / 2 - title.Height / 2), new Color(255, 255, 255, (int)opacity));

                // Each body is drawn at its Geom's position and rotation, pivoting about its
                // stored origin, with scale 1 and no flipping. The origin must be the point the
                // Geom treats as its position, or the sprite will look offset and swing while
                // turning.
                spriteBatch.Draw(sushiroll1Texture, sushiroll1Geom.Position, null, new Color(255, 255, 255, (int)opacity), sushiroll1Geom.Rotation, sushiroll1Origin, 1f, 0, 1);
                // Drawn after the roll, so it covers the roll wherever the two overlap.
                spriteBatch.Draw(soysaucetrayTexture, soysaucetrayGeom.Position, null, new Color(255, 255, 255, (int)opacity), soysaucetrayGeom.Rotation, soysaucetrayOrigin, 1f, 0, 1);
                // Drawn last of the three, so it sits on top of both.
                spriteBatch.Draw(rectangleTexture, rectangleGeom.Position, null, new Color(255, 255, 255, (int)opacity), rectangleGeom.Rotation, rectangleOrigin, 1f, 0, 1);
            }

            // Level select screen. The panel is centred the same way as the title but drawn in
            // plain white, so this screen ignores opacity.
            if (gamestate == 1)
            {
                spriteBatch.Draw(levelselect, new Vector2(backgroundRectangle.Right / 2 - levelselect.Width / 2, backgroundRectangle.Bottom / 2 - levelselect.Height / 2), Color.White);
                // The selector is one cell of a sprite sheet: the source rectangle starts at
                // currentFrame times frameSize, so frameSize (100, 100) with currentFrame (2, 1)
                // reads the 100x100 cell at (200, 100). Its resting place is the centre minus half
                // a frame, shifted by (-300, -220); with a 100x100 frame that matches the first
                // level's icon slot. selectormovement then moves it across slots that lie 150
                // pixels apart.
                spriteBatch.Draw(selector, new Vector2(backgroundRectangle.Right / 2 - frameSize.X / 2-300+selectormovement.X, backgroundRectangle.Bottom / 2 - frameSize.Y / 2-220+selectormovement.Y), new Rectangle(currentFrame.X * frameSize.X, currentFrame.Y * frameSize.Y, frameSize.X, frameSize.Y), Color.White);//border

                // Guide.IsTrialMode comes from gamer services. The buy button appears only while
                // the game runs as a trial, 60 pixels below the clear-all button.
                if (Guide.IsTrialMode)
                    spriteBatch.Draw(buygame, new Vector2(backgroundRectangle.Right / 2 - 600, backgroundRectangle.Bottom / 2 + 200), Color.White);
                // clearall is drawn whether or not the game is a trial. Next, each of the 20
                // levels gets one icon on a grid of five columns (centre offsets -300, -150, 0,
                // 150, 300) and four rows (-220, -70, 80, 230), each less 50. A level's gameData
                // value is compared with two limits of its own: above the higher draws C, above
                // the lower draws B, above zero draws A, otherwise gray. For example, L1 = 10 is
                // not above 15 but is above 7, so it draws B.
                spriteBatch.Draw(clearall, new Vector2(backgroundRectangle.Right / 2 - 600, backgroundRectangle.Bottom / 2 + 140), Color.White);

                //level 1
                if (gameData.L1 >15)
                    spriteBatch.Draw(C, new Vector2(backgroundRectangle.Right / 2 - 50 - 300, backgroundRectangle.Bottom / 2 - 50 - 220), Color.White);
                else if (gameData.L1 >7)
                    spriteBatch.Draw(B, new Vector2(backgroundRectangle.Right / 2 - 50 - 300, backgroundRectangle.Bottom / 2 - 50 - 220), Color.White);
                else if (gameData.L1 > 0)
                    spriteBatch.Draw(A, new Vector2(backgroundRectangle.Right / 2 - 50 - 300, backgroundRectangle.Bottom / 2 - 50 - 220), Color.White);
                else
                    spriteBatch.Draw(gray, new Vector2(backgroundRectangle.Right / 2 - 50 - 150, backgroundRectangle.Bottom / 2 - 50 - 222), Color.White);
                
                //level 2
                if (gameData.L2 > 16)
                    spriteBatch.Draw(C, new Vector2(backgroundRectangle.Right / 2 - 50 - 150, backgroundRectangle.Bottom / 2 - 50 - 220), Color.White);
                else if (gameData.L2 > 8)
                    spriteBatch.Draw(B, new Vector2(backgroundRectangle.Right / 2 - 50 - 150, backgroundRectangle.Bottom / 2 - 50 - 220), Color.White);
                else if (gameData.L2 > 0)
                    spriteBatch.Draw(A, new Vector2(backgroundRectangle.Right / 2 - 50 - 150, backgroundRectangle.Bottom / 2 - 50 - 220), Color.White);
                else
                    spriteBatch.Draw(gray, new Vector2(backgroundRectangle.Right / 2 - 50, backgroundRectangle.Bottom / 2 - 50 - 222), Color.White);

                //level 3
                if (gameData.L3 > 10)
                    spriteBatch.Draw(C, new Vector2(backgroundRectangle.Right / 2 - 50, backgroundRectangle.Bottom / 2 - 50 - 220), Color.White);
                else if (gameData.L3 > 5)
                    spriteBatch.Draw(B, new Vector2(backgroundRectangle.Right / 2 - 50, backgroundRectangle.Bottom / 2 - 50 - 220), Color.White);
                else if (gameData.L3 > 0)
                    spriteBatch.Draw(A, new Vector2(backgroundRectangle.Right / 2 - 50, backgroundRectangle.Bottom / 2 - 50 - 220), Color.White);
                else
                    spriteBatch.Draw(gray, new Vector2(backgroundRectangle.Right / 2 - 50 + 150, backgroundRectangle.Bottom / 2 - 50 - 222), Color.White);

                //level 4
                if (gameData.L4 > 12)
                    spriteBatch.Draw(C, new Vector2(backgroundRectangle.Right / 2 - 50 + 150, backgroundRectangle.Bottom / 2 - 50 - 220), Color.White);
                else if (gameData.L4 > 8)
                    spriteBatch.Draw(B, new Vector2(backgroundRectangle.Right / 2 - 50 + 150, backgroundRectangle.Bottom / 2 - 50 - 220), Color.White);
                else if (gameData.L4 > 0)
                    spriteBatch.Draw(A, new Vector2(backgroundRectangle.Right / 2 - 50 + 150, backgroundRectangle.Bottom / 2 - 50 - 220), Color.White);
                else
                    spriteBatch.Draw(gray, new Vector2(backgroundRectangle.Right / 2 - 50 + 300, backgroundRectangle.Bottom / 2 - 50 - 222), Color.White);

                //level 5
                if (gameData.L5 > 20)
                    spriteBatch.Draw(C, new Vector2(backgroundRectangle.Right / 2 - 50 + 300, backgroundRectangle.Bottom / 2 - 50 - 220), Color.White);
                else if (gameData.L5 > 13)
                    spriteBatch.Draw(B, new Vector2(backgroundRectangle.Right / 2 - 50 + 300, backgroundRectangle.Bottom / 2 - 50 - 220), Color.White);
                else if (gameData.L5 > 0)
                    spriteBatch.Draw(A, new Vector2(backgroundRectangle.Right / 2 - 50 + 300, backgroundRectangle.Bottom / 2 - 50 - 220), Color.White);
                else
                    spriteBatch.Draw(gray, new Vector2(backgroundRectangle.Right / 2 - 50 - 300, backgroundRectangle.Bottom / 2 - 50 - 72), Color.White);

                //level 6
                if (gameData.L6 > 18)
                    spriteBatch.Draw(C, new Vector2(backgroundRectangle.Right / 2 - 50 - 300, backgroundRectangle.Bottom / 2 - 50 - 70), Color.White);
                else if (gameData.L6 > 10)
                    spriteBatch.Draw(B, new Vector2(backgroundRectangle.Right / 2 - 50 - 300, backgroundRectangle.Bottom / 2 - 50 - 70), Color.White);
                else if (gameData.L6 > 0)
                    spriteBatch.Draw(A, new Vector2(backgroundRectangle.Right / 2 - 50 - 300, backgroundRectangle.Bottom / 2 - 50 - 70), Color.White);
                else
                    spriteBatch.Draw(gray, new Vector2(backgroundRectangle.Right / 2 - 50 - 150, backgroundRectangle.Bottom / 2 - 50 - 72), Color.White);

                //level 7
                if (gameData.L7 > 19)
                    spriteBatch.Draw(C, new Vector2(backgroundRectangle.Right / 2 - 50 - 150, backgroundRectangle.Bottom / 2 - 50 - 70), Color.White);
                else if (gameData.L7 > 11)
                    spriteBatch.Draw(B, new Vector2(backgroundRectangle.Right / 2 - 50 - 150, backgroundRectangle.Bottom / 2 - 50 - 70), Color.White);
                else if (gameData.L7 > 0)
                    spriteBatch.Draw(A, new Vector2(backgroundRectangle.Right / 2 - 50 - 150, backgroundRectangle.Bottom / 2 - 50 - 70), Color.White);
                else
                    spriteBatch.Draw(gray, new Vector2(backgroundRectangle.Right / 2 - 50, backgroundRectangle.Bottom / 2 - 50 - 72), Color.White);

                //level 8
                if (gameData.L8 > 25)
                    spriteBatch.Draw(C, new Vector2(backgroundRectangle.Right / 2 - 50, backgroundRectangle.Bottom / 2 - 50 - 70), Color.White);
                else if (gameData.L8 > 18)
                    spriteBatch.Draw(B, new Vector2(backgroundRectangle.Right / 2 - 50, backgroundRectangle.Bottom / 2 - 50 - 70), Color.White);
                else if (gameData.L8 > 0)
                    spriteBatch.Draw(A, new Vector2(backgroundRectangle.Right / 2 - 50, backgroundRectangle.Bottom / 2 - 50 - 70), Color.White);
                else
                    spriteBatch.Draw(gray, new Vector2(backgroundRectangle.Right / 2 - 50 + 150, backgroundRectangle.Bottom / 2 - 50 - 72), Color.White);
                //level 9
                if (gameData.L9 > 25)
                    spriteBatch.Draw(C, new Vector2(backgroundRectangle.Right / 2 - 50 + 150, backgroundRectangle.Bottom / 2 - 50 - 70), Color.White);
                else if (gameData.L9 > 15)
                    spriteBatch.Draw(B, new Vector2(backgroundRectangle.Right / 2 - 50 + 150, backgroundRectangle.Bottom / 2 - 50 - 70), Color.White);
                else if (gameData.L9 > 0)
                    spriteBatch.Draw(A, new Vector2(backgroundRectangle.Right / 2 - 50 + 150, backgroundRectangle.Bottom / 2 - 50 - 70), Color.White);
                else
                    spriteBatch.Draw(gray, new Vector2(backgroundRectangle.Right / 2 - 50 + 300, backgroundRectangle.Bottom / 2 - 50 - 72), Color.White);

                //level 10
                if (gameData.L10 > 60)
                    spriteBatch.Draw(C, new Vector2(backgroundRectangle.Right / 2 - 50 + 300, backgroundRectangle.Bottom / 2 - 50 - 70), Color.White);
                else if (gameData.L10 > 45)
                    spriteBatch.Draw(B, new Vector2(backgroundRectangle.Right / 2 - 50 + 300, backgroundRectangle.Bottom / 2 - 50 - 70), Color.White);
                else if (gameData.L10 > 0)
                    spriteBatch.Draw(A, new Vector2(backgroundRectangle.Right / 2 - 50 + 300, backgroundRectangle.Bottom / 2 - 50 - 70), Color.White);
                else
                    spriteBatch.Draw(gray, new Vector2(backgroundRectangle.Right / 2 - 50 - 300, backgroundRectangle.Bottom / 2 - 50 + 78), Color.White);
                //level 11
                if (gameData.L11 > 70)
                    spriteBatch.Draw(C, new Vector2(backgroundRectangle.Right / 2 - 50 - 300, backgroundRectangle.Bottom / 2 - 50 + 80), Color.White);
                else if (gameData.L11 > 24)
                    spriteBatch.Draw(B, new Vector2(backgroundRectangle.Right / 2 - 50 - 300, backgroundRectangle.Bottom / 2 - 50 + 80), Color.White);
                else if (gameData.L11 > 0)
                    spriteBatch.Draw(A, new Vector2(backgroundRectangle.Right / 2 - 50 - 300, backgroundRectangle.Bottom / 2 - 50 + 80), Color.White);
                else
                    spriteBatch.Draw(gray, new Vector2(backgroundRectangle.Right / 2 - 50 - 150, backgroundRectangle.Bottom / 2 - 50 + 78), Color.White);

                //level 12
                if (gameData.L12 > 15)
                    spriteBatch.Draw(C, new Vector2(backgroundRectangle.Right / 2 - 50 - 150, backgroundRectangle.Bottom / 2 - 50 + 80), Color.White);
                else if (gameData.L12 > 7)
                    spriteBatch.Draw(B, new Vector2(backgroundRectangle.Right / 2 - 50 - 150, backgroundRectangle.Bottom / 2 - 50 + 80), Color.White);
                else if (gameData.L12 > 0)
                    spriteBatch.Draw(A, new Vector2(backgroundRectangle.Right / 2 - 50 - 150, backgroundRectangle.Bottom / 2 - 50 + 80), Color.White);
                else
                    spriteBatch.Draw(gray, new Vector2(backgroundRectangle.Right / 2 - 50, backgroundRectangle.Bottom / 2 - 50 + 78), Color.White);

                //level 13
                if (gameData.L13 > 20)
                    spriteBatch.Draw(C, new Vector2(backgroundRectangle.Right / 2 - 50, backgroundRectangle.Bottom / 2 - 50 + 80), Color.White);
                else if (gameData.L13 > 12)
                    spriteBatch.Draw(B, new Vector2(backgroundRectangle.Right / 2 - 50, backgroundRectangle.Bottom / 2 - 50 + 80), Color.White);
                else if (gameData.L13 > 0)
                    spriteBatch.Draw(A, new Vector2(backgroundRectangle.Right / 2 - 50, backgroundRectangle.Bottom / 2 - 50 + 80), Color.White);
                else
                    spriteBatch.Draw(gray, new Vector2(backgroundRectangle.Right / 2 - 50 + 150, backgroundRectangle.Bottom / 2 - 50 + 78), Color.White);

                //level 14
                if (gameData.L14 > 30)
                    spriteBatch.Draw(C, new Vector2(backgroundRectangle.Right / 2 - 50 + 150, backgroundRectangle.Bottom / 2 - 50 + 80), Color.White);
                else if (gameData.L14 > 21)
                    spriteBatch.Draw(B, new Vector2(backgroundRectangle.Right / 2 - 50 + 150, backgroundRectangle.Bottom / 2 - 50 + 80), Color.White);
                else if (gameData.L14 > 0)
                    spriteBatch.Draw(A, new Vector2(backgroundRectangle.Right / 2 - 50 + 150, backgroundRectangle.Bottom / 2 - 50 + 80), Color.White);
                else
                    spriteBatch.Draw(gray, new Vector2(backgroundRectangle.Right / 2 - 50 + 300, backgroundRectangle.Bottom / 2 - 50 + 78), Color.White);

                //level 15
                if (gameData.L15 > 30)
                    spriteBatch.Draw(C, new Vector2(backgroundRectangle.Right / 2 - 50 + 300, backgroundRectangle.Bottom / 2 - 50 + 80), Color.White);
                else if (gameData.L15 > 21)
                    spriteBatch.Draw(B, new Vector2(backgroundRectangle.Right / 2 - 50 + 300, backgroundRectangle.Bottom / 2 - 50 + 80), Color.White);
                else if (gameData.L15 > 0)
                    spriteBatch.Draw(A, new Vector2(backgroundRectangle.Right / 2 - 50 + 300, backgroundRectangle.Bottom / 2 - 50 + 80), Color.White);
                else
                    spriteBatch.Draw(gray, new Vector2(backgroundRectangle.Right / 2 - 50 - 300, backgroundRectangle.Bottom / 2 - 50 + 228), Color.White);

                //level 16
                if (gameData.L16 > 15)
                    spriteBatch.Draw(C, new Vector2(backgroundRectangle.Right / 2 - 50 - 300, backgroundRectangle.Bottom / 2 - 50 + 230), Color.White);
                else if (gameData.L16 > 7)
                    spriteBatch.Draw(B, new Vector2(backgroundRectangle.Right / 2 - 50 - 300, backgroundRectangle.Bottom / 2 - 50 + 230), Color.White);
                else if (gameData.L16 > 0)
                    spriteBatch.Draw(A, new Vector2(backgroundRectangle.Right / 2 - 50 - 300, backgroundRectangle.Bottom / 2 - 50 + 230), Color.White);
                else
                    spriteBatch.Draw(gray, new Vector2(backgroundRectangle.Right / 2 - 50 - 150, backgroundRectangle.Bottom / 2 - 50 + 228), Color.White);

                //level 17
                if (gameData.L17 > 40)
                    spriteBatch.Draw(C, new Vector2(backgroundRectangle.Right / 2 - 50 - 150, backgroundRectangle.Bottom / 2 - 50 + 230), Color.White);
                else if (gameData.L17 > 25)
                    spriteBatch.Draw(B, new Vector2(backgroundRectangle.Right / 2 - 50 - 150, backgroundRectangle.Bottom / 2 - 50 + 230), Color.White);
                else if (gameData.L17 > 0)
                    spriteBatch.Draw(A, new Vector2(backgroundRectangle.Right / 2 - 50 - 150, backgroundRectangle.Bottom / 2 - 50 + 230), Color.White);
                else
                    spriteBatch.Draw(gray, new Vector2(backgroundRectangle.Right / 2 - 50, backgroundRectangle.Bottom / 2 - 50 + 228), Color.White);

                //level 18
                if (gameData.L18 > 25)
                    spriteBatch.Draw(C, new Vector2(backgroundRectangle.Right / 2 - 50, backgroundRectangle.Bottom / 2 - 50 + 230), Color.White);
                else if (gameData.L18 > 15)
                    spriteBatch.Draw(B, new Vector2(backgroundRectangle.Right / 2 - 50, backgroundRectangle.Bottom / 2 - 50 + 230), Color.White);
                else if (gameData.L18 > 0)
                    spriteBatch.Draw(A, new Vector2(backgroundRectangle.Right / 2 - 50, backgroundRectangle.Bottom / 2 - 50 + 230), Color.White);
                else
                    spriteBatch.Draw(gray, new Vector2(backgroundRectangle.Right / 2 - 50 + 150, backgroundRectangle.Bottom / 2 - 50 + 228), Color.White);

                //level 19
                if (gameData.L19 > 120)
                    spriteBatch.Draw(C, new Vector2(backgroundRectangle.Right / 2 - 50 + 150, backgroundRectangle.Bottom / 2 - 50 + 230), Color.White);
                else if (gameData.L19 > 60)
                    spriteBatch.Draw(B, new Vector2(backgroundRectangle.Right / 2 - 50 + 150, backgroundRectangle.Bottom / 2 - 50 + 230), Color.White);
                else if (gameData.L19 > 0)
                    spriteBatch.Draw(A, new Vector2(backgroundRectangle.Right / 2 - 50 + 150, backgroundRectangle.Bottom / 2 - 50 + 230), Color.White);
                else
                    spriteBatch.Draw(gray, new Vector2(backgroundRectangle.Right / 2 - 50 + 300, backgroundRectangle.Bottom / 2 - 50 + 228), Color.White);

                //level 20
                if (gameData.L20 > 120)
                    spriteBatch.Draw(C, new Vector2(backgroundRectangle.Right / 2 - 50 + 300, backgroundRectangle.Bottom / 2 - 50 + 230), Color.White);
                else if (gameData.L20 > 60)
                    spriteBatch.Draw(B, new Vector2(backgroundRectangle.Right / 2 - 50 + 300, backgroundRectangle.Bottom / 2 - 50 + 230), Color.White);
                else if (gameData.L20 > 0)
                    spriteBatch.Draw(A, new Vector2(backgroundRectangle.Right / 2 - 50 + 300, backgroundRectangle.Bottom / 2 - 50 + 230), Color.White);



                // The clear-data prompt is drawn after the grid, so it covers it. The instruction
                // panel is centred, and cleardata1 goes at the panel's top-left corner, so
                // cleardata1 is placed by the panel's size rather than its own.
                if (clearscreen)
                {
                    spriteBatch.Draw(instruction, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                    spriteBatch.Draw(cleardata1, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                }
                // Same layout as the clear-data prompt. If clearscreen and showtrial are both set,
                // this prompt is drawn later and lies on top.
                if (showtrial)
                {
                    spriteBatch.Draw(instruction, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                    spriteBatch.Draw(showtrial1, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                }

            }

            // Gameplay screen. From here the layers run as follows: optional chopstick art, the
            // two sticks, timer text, no-entry markers, platforms and vertical pieces, level
            // bodies, the soy sauce tray, outline helpers, training text and the end-of-level
            // panel.
            if (gamestate == 2)
            {
                // With helper at 1, the chopstick images are drawn behind the sticks, offset
                // (-165, -465) and (-15, -465) from the stick positions. Their rotation is fixed
                // at 0, so they follow the sticks' movement but not their turning.
                if (helper == 1)
                {
                    spriteBatch.Draw(chopstickleft, new Vector2(leftstickGeom.Position.X - 165, leftstickGeom.Position.Y - 465), null, Color.White, 0f, leftstickOrigin, 1f, 0, 1);
                    spriteBatch.Draw(chopstickright, new Vector2(rightstickGeom.Position.X - 15, rightstickGeom.Position.Y - 465), null, Color.White, 0f, rightstickOrigin, 1f, 0, 1);
                }
                // Both sticks are drawn in every level, each at its Geom's position and rotation
                // about its own origin.
                spriteBatch.Draw(leftstickTexture, leftstickGeom.Position, null, Color.White, leftstickGeom.Rotation, leftstickOrigin, 1f, 0, 1);
                spriteBatch.Draw(rightstickTexture, rightstickGeom.Position, null, Color.White, rightstickGeom.Rotation, rightstickOrigin, 1f, 0, 1);
                // The "#.###" custom format drops leading and trailing zeros and rounds to three
                // decimals: 0.5 shows as ".5" and 12.3456 as "12.346".
                spriteBatch.DrawString(fonttimer, realtime.ToString("#.###"), new Vector2(backgroundRectangle.Right / 2 - 550, backgroundRectangle.Bottom / 2 - 330), Color.Black);


                // The best value shows only when checkbesttime returns more than zero. The call is
                // made again to build the text, which uses the timer's format and sits 90 pixels
                // lower.
                if (checkbesttime(level) > 0)
                    spriteBatch.DrawString(fonttimersmall, "Best: " + checkbesttime(level).ToString("#.###"), new Vector2(backgroundRectangle.Right / 2 - 550, backgroundRectangle.Bottom / 2 - 240), Color.Black);

                // No-entry markers use absolute pixel coordinates rather than offsets from
                // backgroundRectangle, so unlike the menus they do not move with the screen size.
                // Each level that has markers picks its own horizontal or vertical texture and
                // position.
                if (level == 2)
                    spriteBatch.Draw(noentry, new Vector2(450, 310), Color.White);
                // Level 3 uses the full-height vertical marker, anchored at the top edge.
                if (level == 3)
                    spriteBatch.Draw(noentryvertfull, new Vector2(620, 0), Color.White);
                // Levels 4 and 9 share the vertical marker at x 600; they differ only in a
                // 20-pixel vertical shift.
                if (level == 4)
                    spriteBatch.Draw(noentryvert, new Vector2(600, -40), Color.White);
                if (level == 9)
                    spriteBatch.Draw(noentryvert, new Vector2(600, -60), Color.White);

                // Level 11 lines up four horizontal markers along y 330, at x 0, 240, 800 and
                // 1040.
                if (level == 11)
                {
                    spriteBatch.Draw(noentry, new Vector2(0, 330), Color.White);
                    spriteBatch.Draw(noentry, new Vector2(240, 330), Color.White);
                    spriteBatch.Draw(noentry, new Vector2(800, 330), Color.White);
                    spriteBatch.Draw(noentry, new Vector2(1040, 330), Color.White);
                }
                // Level 12 places four markers along y 190 at uneven spacing: x 0, 400, 700 and
                // 1000.
                if (level == 12)
                {
                    spriteBatch.Draw(noentry, new Vector2(0, 190), Color.White);
                    spriteBatch.Draw(noentry, new Vector2(400, 190), Color.White);
                    spriteBatch.Draw(noentry, new Vector2(700, 190), Color.White);
                    spriteBatch.Draw(noentry, new Vector2(1000, 190), Color.White);
                }

                if (level == 13)
                    spriteBatch.Draw(noentryvert, new Vector2(600, 380), Color.White);
                // Level 14 mixes one vertical marker with two horizontal ones on the left side at
                // y 400.
                if (level == 14)
                {
                    spriteBatch.Draw(noentryvert, new Vector2(600, 350), Color.White);
                    spriteBatch.Draw(noentry, new Vector2(0, 400), Color.White);
                    spriteBatch.Draw(noentry, new Vector2(240, 400), Color.White);
                }
                if (level == 15)
                    spriteBatch.Draw(noentry, new Vector2(450, 365), Color.White);



                    // Every level above 1 has the first platform. Level 1, or any level value of 1
                    // or less, draws none.
                    if (level > 1)
                    spriteBatch.Draw(platformTexture, platformGeom.Position, null, Color.White, platformGeom.Rotation, platformOrigin, 1f, 0, 1);

                // platform2 appears in levels 2 through 15 and in 17, 19 and 20. It is absent from
                // levels 1, 16 and 18.
                if ((level < 16 && level > 1) || level == 17 || level == 19 || level == 20)
                    spriteBatch.Draw(platform2Texture, platform2Geom.Position, null, Color.White, platform2Geom.Rotation, platform2Origin, 1f, 0, 1);

                // platform3 is used in levels 2, 8, 14 and 15, and platform4 (next) only in 8 and
                // 15. Levels 8 and 15 are therefore the only ones showing all four platforms.
                if (level == 2 || level == 8 || level == 15 || level == 14)
                    spriteBatch.Draw(platform3Texture, platform3Geom.Position, null, Color.White, platform3Geom.Rotation, platform3Origin, 1f, 0, 1);

                if (level == 8 || level == 15)
                    spriteBatch.Draw(platform4Texture, platform4Geom.Position, null, Color.White, platform4Geom.Rotation, platform4Origin, 1f, 0, 1);

                // The vertical pieces are shared between levels through the same Geom fields:
                // vert2 in 4, 9, 13 and 14; vert22 in 9, 13 and 14; vert3 in 4, 9, 10, 13 and 14;
                // vert32 only in 10. Editing one of these Geoms changes the drawing in every
                // listed level.
                if (level == 4 || level == 9 || level == 13 || level == 14)
                    spriteBatch.Draw(vert2Texture, vert2Geom.Position, null, Color.White, vert2Geom.Rotation, vert2Origin, 1f, 0, 1);
                if (level == 9 || level == 13 || level == 14)
                    spriteBatch.Draw(vert22Texture, vert22Geom.Position, null, Color.White, vert22Geom.Rotation, vert22Origin, 1f, 0, 1);

                if (level == 4 || level == 9 || level == 10 || level == 13 || level == 14)
                    spriteBatch.Draw(vert3Texture, vert3Geom.Position, null, Color.White, vert3Geom.Rotation, vert3Origin, 1f, 0, 1);
                if (level == 10)
                    spriteBatch.Draw(vert32Texture, vert32Geom.Position, null, Color.White, vert32Geom.Rotation, vert32Origin, 1f, 0, 1);

                // Levels 12 and 14 reuse the four lvl18_block bodies that level 18 also draws
                // further down, so these fields serve three levels.
                if (level == 12 || level == 14)
                {
                    spriteBatch.Draw(lvl18_block1Texture, lvl18_block1Geom.Position, null, Color.White, lvl18_block1Geom.Rotation, lvl18_block1Origin, 1f, 0, 1);
                    spriteBatch.Draw(lvl18_block2Texture, lvl18_block2Geom.Position, null, Color.White, lvl18_block2Geom.Rotation, lvl18_block2Origin, 1f, 0, 1);
                    spriteBatch.Draw(lvl18_block3Texture, lvl18_block3Geom.Position, null, Color.White, lvl18_block3Geom.Rotation, lvl18_block3Origin, 1f, 0, 1);
                    spriteBatch.Draw(lvl18_block4Texture, lvl18_block4Geom.Position, null, Color.White, lvl18_block4Geom.Rotation, lvl18_block4Origin, 1f, 0, 1);
                }


                // sushiroll1 is drawn in levels 1 to 5, 7, 11, 12 and 13. The level < 6 test also
                // matches zero or negative level values.
                if (level < 6 || level == 7 || level == 11 || level == 12 || level == 13)
                    spriteBatch.Draw(sushiroll1Texture, sushiroll1Geom.Position, null, Color.White, sushiroll1Geom.Rotation, sushiroll1Origin, 1f, 0, 1);

                // sushiroll2 appears only in levels 2, 5 and 11.
                if (level == 2 || level == 11 || level == 5)
                    spriteBatch.Draw(sushiroll2Texture, sushiroll2Geom.Position, null, Color.White, sushiroll2Geom.Rotation, sushiroll2Origin, 1f, 0, 1);

                // The rectangle body appears only in level 1, which is also the only level without
                // any platform.
                if (level == 1)
                    spriteBatch.Draw(rectangleTexture, rectangleGeom.Position, null, Color.White, rectangleGeom.Rotation, rectangleOrigin, 1f, 0, 1);

                // Levels 6 and 10 draw the two chopstick bodies and then the tray, so the tray
                // covers the chopsticks where they overlap.
                if (level == 6 || level == 10)
                {
                    spriteBatch.Draw(chopstick1Texture, chopstick1Geom.Position, null, Color.White, chopstick1Geom.Rotation, chopstick1Origin, 1f, 0, 1);
                    spriteBatch.Draw(chopstick2Texture, chopstick2Geom.Position, null, Color.White, chopstick2Geom.Rotation, chopstick2Origin, 1f, 0, 1);
                    spriteBatch.Draw(chopsticktrayTexture, chopsticktrayGeom.Position, null, Color.White, chopsticktrayGeom.Rotation, chopsticktrayOrigin, 1f, 0, 1);
                }
                // vert belongs to level 7 alone and is separate from the vert2/vert3 pieces.
                if (level == 7)
                {
                    spriteBatch.Draw(vertTexture, vertGeom.Position, null, Color.White, vertGeom.Rotation, vertOrigin, 1f, 0, 1);

                }
                // onigiri is drawn only in level 8.
                if (level == 8)
                {
                    spriteBatch.Draw(onigiriTexture, onigiriGeom.Position, null, Color.White, onigiriGeom.Rotation, onigiriOrigin, 1f, 0, 1);

                }
                // The sushi body is shared by levels 9, 14 and 15.
                if (level == 9 || level == 14 || level == 15)
                {
                    spriteBatch.Draw(sushiTexture, sushiGeom.Position, null, Color.White, sushiGeom.Rotation, sushiOrigin, 1f, 0, 1);

                }
                // Levels 16 to 20 each have their own numbered bodies. The else-if chain means at
                // most one of these groups draws per frame.
                if (level == 16)
                {
                    spriteBatch.Draw(lvl16_1Texture, lvl16_1Geom.Position, null, Color.White, lvl16_1Geom.Rotation, lvl16_1Origin, 1f, 0, 1);
                    spriteBatch.Draw(lvl16_2Texture, lvl16_2Geom.Position, null, Color.White, lvl16_2Geom.Rotation, lvl16_2Origin, 1f, 0, 1);
                }
                else if (level == 17)
                {
                    spriteBatch.Draw(lvl17_1Texture, lvl17_1Geom.Position, null, Color.White, lvl17_1Geom.Rotation, lvl17_1Origin, 1f, 0, 1);
                    spriteBatch.Draw(lvl17_2Texture, lvl17_2Geom.Position, null, Color.White, lvl17_2Geom.Rotation, lvl17_2Origin, 1f, 0, 1);
                }
                else if (level == 18)
                {
                    // Level 18 draws its three own bodies first and the four block bodies after
                    // them, so the blocks lie above.
                    spriteBatch.Draw(lvl18_1Texture, lvl18_1Geom.Position, null, Color.White, lvl18_1Geom.Rotation, lvl18_1Origin, 1f, 0, 1);
                    spriteBatch.Draw(lvl18_2Texture, lvl18_2Geom.Position, null, Color.White, lvl18_2Geom.Rotation, lvl18_2Origin, 1f, 0, 1);
                    spriteBatch.Draw(lvl18_3Texture, lvl18_3Geom.Position, null, Color.White, lvl18_3Geom.Rotation, lvl18_3Origin, 1f, 0, 1);
                    spriteBatch.Draw(lvl18_block1Texture, lvl18_block1Geom.Position, null, Color.White, lvl18_block1Geom.Rotation, lvl18_block1Origin, 1f, 0, 1);
                    spriteBatch.Draw(lvl18_block2Texture, lvl18_block2Geom.Position, null, Color.White, lvl18_block2Geom.Rotation, lvl18_block2Origin, 1f, 0, 1);
                    spriteBatch.Draw(lvl18_block3Texture, lvl18_block3Geom.Position, null, Color.White, lvl18_block3Geom.Rotation, lvl18_block3Origin, 1f, 0, 1);
                    spriteBatch.Draw(lvl18_block4Texture, lvl18_block4Geom.Position, null, Color.White, lvl18_block4Geom.Rotation, lvl18_block4Origin, 1f, 0, 1);
                }
                else if (level == 19)
                {
                    spriteBatch.Draw(lvl19_1Texture, lvl19_1Geom.Position, null, Color.White, lvl19_1Geom.Rotation, lvl19_1Origin, 1f, 0, 1);
                    spriteBatch.Draw(lvl19_2Texture, lvl19_2Geom.Position, null, Color.White, lvl19_2Geom.Rotation, lvl19_2Origin, 1f, 0, 1);
                    spriteBatch.Draw(lvl19_3Texture, lvl19_3Geom.Position, null, Color.White, lvl19_3Geom.Rotation, lvl19_3Origin, 1f, 0, 1);
                }
                else if (level == 20)
                {
                    spriteBatch.Draw(lvl20_1Texture, lvl20_1Geom.Position, null, Color.White, lvl20_1Geom.Rotation, lvl20_1Origin, 1f, 0, 1);
                    spriteBatch.Draw(lvl20_2Texture, lvl20_2Geom.Position, null, Color.White, lvl20_2Geom.Rotation, lvl20_2Origin, 1f, 0, 1);
                    spriteBatch.Draw(lvl20_3Texture, lvl20_3Geom.Position, null, Color.White, lvl20_3Geom.Rotation, lvl20_3Origin, 1f, 0, 1);
                }
                // The soy sauce tray comes after all level bodies, so it lies on top of them. It
                // appears in levels 1 to 5, 7 to 9 and 11 to 15, and is left out of 6, 10 and 16
                // to 20.
                if (level < 6 || level == 7 || level == 8 || level == 9 || level == 11 || level == 12 || level == 13 || level == 14 || level == 15)
                    spriteBatch.Draw(soysaucetrayTexture, soysaucetrayGeom.Position, null, Color.White, soysaucetrayGeom.Rotation, soysaucetrayOrigin, 1f, 0, 1);


                // With helper above 1, outline images are drawn over the whole level, 20 pixels up
                // and left of each stick's position with rotation 0, so they track position but
                // not turning. A helper of 1 uses the chopstick art instead; 0 or below shows
                // neither.
                if (helper >1)
                {
                    // The -20 shift is applied before the stick's origin is subtracted, so the
                    // outline's top-left lands 20 pixels up and left of the unrotated stick
                    // texture's corner.
                    Vector2 leftstickleveller = new Vector2(leftstickGeom.Position.X-20, leftstickGeom.Position.Y-20);
                    Vector2 rightstickleveller = new Vector2(rightstickGeom.Position.X - 20, rightstickGeom.Position.Y - 20);
                    spriteBatch.Draw(lefthelper, leftstickleveller, null, Color.White, 0f, leftstickOrigin, 1f, 0, 1);
                    spriteBatch.Draw(righthelper, rightstickleveller, null, Color.White, 0f, rightstickOrigin, 1f, 0, 1);
                }
                
                // Training text: the instruction panel is centred, and the level's T texture is
                // drawn at the panel's top-left corner, so every T image is placed by the panel's
                // size, not its own. A level outside 1 to 20 shows the bare panel.
                if (training)
                {
                    spriteBatch.Draw(instruction, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                    // The chain picks exactly one T texture for the current level and stops at the
                    // first match.
                    if (level == 1)
                        spriteBatch.Draw(T1, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                    else if (level == 2)
                        spriteBatch.Draw(T2, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                    else if (level == 3)
                        spriteBatch.Draw(T3, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                    else if (level == 4)
                        spriteBatch.Draw(T4, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                    else if (level == 5)
                        spriteBatch.Draw(T5, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                    else if (level == 6)
                        spriteBatch.Draw(T6, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                    else if (level == 7)
                        spriteBatch.Draw(T7, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                    else if (level == 8)
                        spriteBatch.Draw(T8, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                    else if (level == 9)
                        spriteBatch.Draw(T9, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                    else if (level == 10)
                        spriteBatch.Draw(T10, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                    else if (level == 11)
                        spriteBatch.Draw(T11, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                    else if (level == 12)
                        spriteBatch.Draw(T12, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                    else if (level == 13)
                        spriteBatch.Draw(T13, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                    else if (level == 14)
                        spriteBatch.Draw(T14, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                    else if (level == 15)
                        spriteBatch.Draw(T15, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                    else if (level == 16)
                        spriteBatch.Draw(T16, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                    else if (level == 17)
                        spriteBatch.Draw(T17, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                    else if (level == 18)
                        spriteBatch.Draw(T18, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                    else if (level == 19)
                        spriteBatch.Draw(T19, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                    else if (level == 20) 
                        spriteBatch.Draw(T20, new Vector2(backgroundRectangle.Right / 2 - instruction.Width / 2, backgroundRectangle.Bottom / 2 - instruction.Height / 2), Color.White);
                }

                // End-of-level panel. It is drawn last in the play branch, so it covers the level.
                // The background is placed from levelselect's size plus 100 pixels across, and all
                // the text moves as one block by menuX and menuY.
                if (hasgameover)
                {
                    spriteBatch.Draw(finishedscreen, new Vector2(backgroundRectangle.Right / 2 - levelselect.Width / 2+100, backgroundRectangle.Bottom / 2 - levelselect.Height / 2), Color.White);
                    // endgamestate picks the heading: 1 gives Paused, 2 Failed and 3 Finished!.
                    // Any other value leaves the heading out but still draws the rest of the
                    // panel.
                    if (endgamestate == 1)
                        spriteBatch.DrawString(fonttimer, "Paused", new Vector2(backgroundRectangle.Right / 2 - 300 + menuX, backgroundRectangle.Bottom / 2 - 280 + menuY), Color.Black);
                    else if (endgamestate == 2)
                        spriteBatch.DrawString(fonttimer, "Failed", new Vector2(backgroundRectangle.Right / 2 - 300 + menuX, backgroundRectangle.Bottom / 2 - 280 + menuY), Color.Black);
                    else if (endgamestate == 3)
                        spriteBatch.DrawString(fonttimer, "Finished!", new Vector2(backgroundRectangle.Right / 2 - 300 + menuX, backgroundRectangle.Bottom / 2 - 280 + menuY), Color.Black);
                    // Time and best are shown in every end state, both in the timer's format and
                    // 50 pixels apart. Unlike the in-game line, best is printed here even when
                    // checkbesttime returns zero or less.
                    spriteBatch.DrawString(fontfinished, "Time: " + realtime.ToString("#.###"), new Vector2(backgroundRectangle.Right / 2 - 300 + menuX+70, backgroundRectangle.Bottom / 2 - 150 + menuY), Color.Black);
                    spriteBatch.DrawString(fontfinished, "Best: " + checkbesttime(level).ToString("#.###"), new Vector2(backgroundRectangle.Right / 2 - 300 + menuX + 70, backgroundRectangle.Bottom / 2 - 100 + menuY), Color.Black);
                    if (endgamestate == 2 || endgamestate == 3)
                    {
                        // The currentscore text appears only after a fail or a finish, not while
                        // paused.
                        spriteBatch.DrawString(fontfinishedlarge, currentscore, new Vector2(backgroundRectangle.Right / 2 - 300 + menuX+110, backgroundRectangle.Bottom / 2+menuY-20), Color.Black);
                    }
                    // menuoptions marks the highlighted entry, drawn in green: 0 is Retry, 1 Next,
                    // 2 Level Select. Other values draw no menu. With a 1280-wide rectangle and
                    // menuX 0, Retry and Next start at x 640-350+160 = 450, and Level Select at
                    // 640-400+160 = 400.
                    if (menuoptions == 0)
                    {
                        spriteBatch.DrawString(fontfinished, "Retry", new Vector2(backgroundRectangle.Right / 2 - 350 + menuX+160, backgroundRectangle.Bottom / 2 +100+menuY), Color.Green);
                        // While Retry is highlighted, Next is black only after a finish
                        // (endgamestate 3) and gray otherwise.
                        if (endgamestate == 3)
                            spriteBatch.DrawString(fontfinished, "Next", new Vector2(backgroundRectangle.Right / 2 - 350 + menuX+160, backgroundRectangle.Bottom / 2 +150 + menuY), Color.Black);
                        else
                            spriteBatch.DrawString(fontfinished, "Next", new Vector2(backgroundRectangle.Right / 2 - 350 + menuX+160, backgroundRectangle.Bottom / 2 + 150 + menuY), Color.Gray);
                        spriteBatch.DrawString(fontfinished, "Level Select", new Vector2(backgroundRectangle.Right / 2 - 400 + menuX+160, backgroundRectangle.Bottom / 2 + 200 + menuY), Color.Black);

                    }
                    else if (menuoptions == 1)
                    {
                        spriteBatch.DrawString(fontfinished, "Retry", new Vector2(backgroundRectangle.Right / 2 - 350 + menuX + 160, backgroundRectangle.Bottom / 2 + 100 + menuY), Color.Black);
                        // With Next highlighted it is green whatever endgamestate holds; the gray
                        // state is used only in the other two branches.
                        spriteBatch.DrawString(fontfinished, "Next", new Vector2(backgroundRectangle.Right / 2 - 350 + menuX + 160, backgroundRectangle.Bottom / 2 + 150 + menuY), Color.Green);
                        spriteBatch.DrawString(fontfinished, "Level Select", new Vector2(backgroundRectangle.Right / 2 - 400 + menuX + 160, backgroundRectangle.Bottom / 2 + 200 + menuY), Color.Black);

                    }
                    else if (menuoptions == 2)
                    {
                        spriteBatch.DrawString(fontfinished, "Retry", new Vector2(backgroundRectangle.Right / 2 - 350 + menuX + 160, backgroundRectangle.Bottom / 2 + 100 + menuY), Color.Black);
                        // Same rule for Next as in the Retry branch: black after a finish, gray
                        // otherwise.
                        if (endgamestate == 3)
                            spriteBatch.DrawString(fontfinished, "Next", new Vector2(backgroundRectangle.Right / 2 - 350 + menuX + 160, backgroundRectangle.Bottom / 2 + 150 + menuY), Color.Black);
                        else
                            spriteBatch.DrawString(fontfinished, "Next", new Vector2(backgroundRectangle.Right / 2 - 350 + menuX + 160, backgroundRectangle.Bottom / 2 + 150 + menuY), Color.Gray);
                        spriteBatch.DrawString(fontfinished, "Level Select", new Vector2(backgroundRectangle.Right / 2 - 400 + menuX + 160, backgroundRectangle.Bottom / 2 + 200 + menuY), Color.Green);
                    }
                }
            }
            
            
            // The logo cover is the last thing in the batch, so when showlogo is set it hides
            // every screen beneath it. Black fills the viewport first, then the logo is centred by
            // passing its own centre as origin: a 400x200 logo on a 1280x720 viewport gets its
            // top-left at (440, 260).
            if(showlogo)
            {
                // Tinting with Color.Black zeroes the texture's colour, so the black texture
                // paints black wherever its pixels are opaque.
                spriteBatch.Draw(black, viewportRect, Color.Black);
                // The logo's alpha comes from opacity, like the background's, so the logo follows
                // the same value while the black fill stays opaque.
                spriteBatch.Draw(logo, new Vector2(viewportRect.Width / 2, viewportRect.Height / 2), null, new Color(255, 255, 255, (int)opacity), 0f, new Vector2(logo.Width / 2, logo.Height / 2), 1f, 0, 1);
            }
             
            // End submits the whole batch; nothing reaches the screen before this. Every Draw call
            // must stay between Begin and End, or SpriteBatch throws.
            spriteBatch.End();
            

            // base.Draw lets the framework draw any drawable game components; since it runs after
            // End, their output lands on top of this batch.
            base.Draw(gameTime);
        }
    }
}
