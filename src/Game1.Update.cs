/*
 * Advances the game by one frame: a timed logo with fades, then a main menu where the first
 * gamepad or the keyboard to press A/Start takes control, then a 5-by-4 level-select grid, then
 * play. gamestate (0 menu, 1 level select, 2 playing) and endgamestate decide which input handlers
 * run. Edge-triggered buttons compare currentState with the pad state saved from the previous
 * frame. During play the two stick-controlled bodies get their velocities set directly, with
 * screen edges and per-level walls overriding input, and each level then tests its own fail and
 * win positions. The physics simulator steps only on the main menu, or during play while no menu
 * is up and training is off.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Audio;

namespace SimpleGame
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Runs once per frame, and the order of the blocks matters: main-menu claim first, then
        /// edge-triggered selection and Start, then per-state handling, and last the physics step
        /// and the saved keyboard snapshot.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {

            // Keyboard snapshot for this frame, used for Enter edge detection and the torque keys
            // and saved as oldKeyboardState at the end; other checks call Keyboard.GetState()
            // afresh.
            KeyboardState state = Keyboard.GetState();

            // Captured before currentState is refreshed below, so each "Pressed now and Released
            // before" test compares this frame with the last; if it were taken after the refresh,
            // both states would match and no edge would ever fire.
            GamePadState oldState = currentState;

            // On the main menu a fade-in still in progress is driven from here; this matters once
            // showlogo is false, because the logo branch no longer calls fade().
            if (gamestate == 0) if (fadingIn) fade();

            if (showlogo)
            {
                // The logo is dismissed only when neither fade flag is set and more than 3000 ms
                // have passed. This test runs before fadingOut is raised below, so the frame that
                // first crosses 3000 ms starts the fade-out and does not dismiss the logo at once.
                if(!fadingIn && !fadingOut && logotimer > 3000)
                {
                    showlogo = false;
                    fadingIn = true;
                }

                // logotimer accumulates only while no fade-in is running.
                if (!fadingIn)
                {
                    logotimer += gameTime.ElapsedGameTime.Milliseconds;
                }

                // Once the logo has shown for more than 3000 ms, fadingOut is raised; the guard
                // leaves the flag alone while it is already set.
                if (logotimer > 3000 && !fadingOut)
                {
                    fadingOut = true;
                }

                // Called on every frame the logo is shown, after this frame's flags have been set.
                fade();
            }
            else
            {

                //Check for main menu input
                if (GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Pressed || GamePad.GetState(PlayerIndex.One).Buttons.Start == ButtonState.Pressed)
                {
                    // The raw A/Start test is true on every frame the button is held. This
                    // gamestate check makes the claim happen once: afterwards gamestate is 1 and
                    // later frames of the same hold do nothing here. Pads are tried One to Four
                    // through else-if, so if several press together the lowest index wins.
                    if (gamestate == 0)
                    {
                        // player picks the pad read into currentState and playerplayer below.
                        // Example: pad Three pressing A sets player 3, and from then on only pad
                        // Three's buttons and sticks are read.
                        player = 1;

                        // operationPending prevents a second storage request while one is
                        // outstanding, Guide calls are not made while the guide is visible, and
                        // once deviceselected is true no selector is requested at all.
                        if (deviceselected == false && !Guide.IsVisible && !operationPending)
                        {
                            // Request to show the storage device selector, which will
                            // be displayed during the Update call below if no outstanding
                            // guide is on the screen.
                            operationPending = true;
                            // Asynchronous: it returns at once and FindStorageDevice is called
                            // later with the "loadRequest" state, so the code goes on to level
                            // select without waiting for a device.
                            Guide.BeginShowStorageDeviceSelector(FindStorageDevice, "loadRequest");
                        }

                        // frommenu marks a press that came from the main menu; the edge-triggered
                        // A/Enter handler below spends one press on clearing it, so the same press
                        // does not also start a level.
                        gamestate = 1;
                        frommenu = true;
                    }
                }

                else if (GamePad.GetState(PlayerIndex.Two).Buttons.A == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Two).Buttons.Start == ButtonState.Pressed)
                {
                    if (gamestate == 0)
                    {
                        player = 2;

                        if (deviceselected == false && !Guide.IsVisible && !operationPending)
                        {
                            // Request to show the storage device selector, which will
                            // be displayed during the Update call below if no outstanding
                            // guide is on the screen.
                            operationPending = true;
                            Guide.BeginShowStorageDeviceSelector(FindStorageDevice, "loadRequest");
                        }


                        gamestate = 1;
                        frommenu = true;
                    }
                }
                else if (GamePad.GetState(PlayerIndex.Three).Buttons.A == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Three).Buttons.Start == ButtonState.Pressed)
                {
                    if (gamestate == 0)
                    {
                        player = 3;

                        if (deviceselected == false && !Guide.IsVisible && !operationPending)
                        {
                            // Request to show the storage device selector, which will
                            // be displayed during the Update call below if no outstanding
                            // guide is on the screen.
                            operationPending = true;
                            Guide.BeginShowStorageDeviceSelector(FindStorageDevice, "loadRequest");
                        }


                        gamestate = 1;
                        frommenu = true;
                    }
                }

                else if (GamePad.GetState(PlayerIndex.Four).Buttons.A == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Four).Buttons.Start == ButtonState.Pressed)
                {
                    if (gamestate == 0)
                    {
                        player = 4;

                        if (deviceselected == false && !Guide.IsVisible && !operationPending)
                        {
                            // Request to show the storage device selector, which will
                            // be displayed during the Update call below if no outstanding
                            // guide is on the screen.
                            operationPending = true;
                            Guide.BeginShowStorageDeviceSelector(FindStorageDevice, "loadRequest");
                        }

                        gamestate = 1;
                        frommenu = true;
                    }
                }

                else if (Keyboard.GetState().IsKeyDown(Keys.Enter))
                {
                    if (gamestate == 0)
                    {
                        if (deviceselected == false && !Guide.IsVisible && !operationPending)
                        {
                            // Request to show the storage device selector, which will
                            // be displayed during the Update call below if no outstanding
                            // guide is on the screen.
                            operationPending = true;
                            Guide.BeginShowStorageDeviceSelector(FindStorageDevice, "loadRequest");
                        }

                        gamestate = 1;
                        frommenu = true;
                        // The keyboard path leaves player unchanged, so no pad feeds currentState
                        // unless one was claimed earlier. computergame switches on the WASD and
                        // arrow-key overrides used during play.
                        computergame = true;
                    }                    
                }

                //player 1
                if (player == 1)
                {
                    // currentState is refreshed only from the claimed pad; with player still 0 it
                    // keeps whatever it last held, so pad edge tests cannot fire.
                    currentState = GamePad.GetState(PlayerIndex.One);
                    playerplayer = PlayerIndex.One;
                }
                //player 2
                else if (player == 2)
                {
                    currentState = GamePad.GetState(PlayerIndex.Two);
                    playerplayer = PlayerIndex.Two;
                }
                //player 3
                else if (player == 3)
                {
                    currentState = GamePad.GetState(PlayerIndex.Three);
                    playerplayer = PlayerIndex.Three;
                }
                //player 4
                else if (player == 4)
                {
                    currentState = GamePad.GetState(PlayerIndex.Four);
                    playerplayer = PlayerIndex.Four;
                }

                //select in level menu or reset level
                if ((currentState.Buttons.A == ButtonState.Pressed && oldState.Buttons.A == ButtonState.Released) || (state.IsKeyDown(Keys.Enter) && oldKeyboardState.IsKeyUp(Keys.Enter)))
                {
                    // Fires only on the frame A or Enter goes down. The branches are tried in
                    // order and only the first match runs, so a pending frommenu or the state
                    // checks decide what one press does.
                    if (gamestate == 0)
                    {
                        gamestate = 1;
                    }
                    else if (frommenu == true)
                    {
                        // Spends the press that opened level select; without this, that same press
                        // would load the level under the cursor straight away.
                        frommenu = false;
                    }
                    else if (gamestate == 1 && !clearscreen && !showtrial || frommenu == true)
                    {
                        //load level
                        simulator.Clear();
                        // simulator.Clear() has already run before this unlock test, so even a
                        // refused selection empties the simulator.
                        if (checkunlocked(levelselection.X, levelselection.Y))
                        {
                            if (Guide.IsTrialMode)
                            {
                                // In trial mode only cells that calc.checklevel maps to level 3 or
                                // lower can start. For a higher level, a player allowed to buy
                                // gets the marketplace; otherwise showtrial is raised, which
                                // blocks cursor moves and the clear-data screen until B dismisses
                                // it.
                                if (calc.checklevel(levelselection.X, levelselection.Y) > 3)
                                {
                                    //going to an advanced level option, show you cant play and go to marketplace if you want
                                    if (CanPlayerBuyGame(playerplayer)) Guide.ShowMarketplace(playerplayer);
                                    else showtrial = true;
                                }
                                else
                                {
                                    // Starting a level: level and its target time come from calc,
                                    // the timer restarts, and LoadContent() is called only after
                                    // level and targettime are set. menuoptions 0 resets the
                                    // end-of-level cursor.
                                    this.level = calc.checklevel(levelselection.X, levelselection.Y);
                                    targettime = calc.checktargettime(this.level);
                                    gamestate = 2;
                                    timer = 0;
                                    LoadContent();
                                    menuoptions = 0;
                                }
                            }
                            else
                            {
                                // Same start sequence as the trial branch, without the level
                                // limit.
                                this.level = calc.checklevel(levelselection.X, levelselection.Y);
                                targettime = calc.checktargettime(this.level);
                                gamestate = 2;
                                timer = 0;
                                LoadContent();
                                menuoptions = 0;
                            }
                        }
                        else
                        {
                            //when you press to start a level, if its not available it comes up with an error sound
                            soundBank.PlayCue("error");
                        }
                    }
                    else if (gamestate == 1)
                    {
                        //if we are in level select, clear the whole save data
                        if (clearscreen == true)
                        {
                            // A confirms the clear-data screen: cleardata() runs and the screen
                            // closes. The previous branch requires !clearscreen, which is why an
                            // open clear screen reaches this one.
                            cleardata();
                            clearscreen = false;
                        }
                    }
                    else if (gamestate == 2)
                    {
                        // Any A or Enter press during play turns training off. Retry, next level
                        // and back set it to true again, so after each of them the timer, Start
                        // toggling and physics stay held until the player presses A or Enter once
                        // more.
                        training = false; //dont want it training
                        //start level selected option
                        if (endgamestate != 0)
                        {
                            // A non-zero endgamestate means a menu is on screen; menuoptions 0
                            // retries, 1 goes to the next level and 2 returns to level select.
                            if (menuoptions == 0)
                            {
                                //retry
                                simulator.Clear();
                                // Retry reloads the same level: the simulator is emptied, end
                                // flags and timer reset, and LoadContent() runs with level
                                // unchanged.
                                hasgameover = false;
                                endgamestate = 0;
                                timer = 0;
                                LoadContent();
                                finished = false;
                                menuoptions = 0;
                                training = true;
                            }
                            else if (menuoptions == 1)
                            {
                                //next level
                                simulator.Clear();
                                hasgameover = false;
                                endgamestate = 0;

                                if (Guide.IsTrialMode)
                                {
                                    // From level 4 or higher in trial mode, next level returns to
                                    // level select and offers the marketplace or the trial notice,
                                    // and level is not incremented. Example: next from level 3
                                    // gives 4, but from 4 level stays 4 and gamestate becomes 1.
                                    if (this.level >= 4)
                                    {
                                        gamestate = 1;
                                        if (CanPlayerBuyGame(playerplayer)) Guide.ShowMarketplace(playerplayer);
                                        else showtrial = true;
                                    }
                                    else this.level++;
                                    
                                }
                                else
                                {
                                    // Level 20 is the last: next returns to level select and level
                                    // stays 20.
                                    if (this.level == 20)
                                    {
                                        gamestate = 1;
                                    }
                                    else this.level++;
                                }

                                // Runs whether or not level changed, so LoadContent() also reloads
                                // when the branch above went back to level select.
                                timer = 0;
                                LoadContent();
                                finished = false;
                                menuoptions = 0;
                                training = true;
                            }
                            else if (menuoptions == 2)
                            {
                                // Back to level select: the cursor and its drawing offset return
                                // to cell (0,0) before reloading.
                                simulator.Clear();
                                levelselection = new Vector2(0, 0);
                                selectormovement = new Vector2(0, 0);
                                hasgameover = false;
                                endgamestate = 0;
                                timer = 0;
                                finished = false;
                                gamestate = 1;
                                menuoptions = 0;
                                training = true;
                                LoadContent();
                            }
                        }
                    }
                }

                //check if we want to enter the paused game state
                if (currentState.Buttons.Start == ButtonState.Pressed && oldState.Buttons.Start == ButtonState.Released)
                {
                    // Start on the main menu jumps to level select. Outside training, Start then
                    // toggles endgamestate between 0 and 1. It changes nothing when endgamestate
                    // is 2 or 3.
                    if (gamestate == 0)
                    {
                        gamestate = 1;
                    }

                    if (endgamestate == 0 && !training) endgamestate = 1;
                    else if (endgamestate == 1 && !training)
                    {
                        // Resuming also clears hasgameover, which the play block sets whenever
                        // endgamestate is above 0.
                        endgamestate = 0;
                        hasgameover = false;
                    }
                }

                // Level select. timeframe gathers milliseconds, and each cursor move needs at
                // least timeframewait of it, so a held stick or key repeats at that rate instead
                // of moving a cell every frame.
                if (gamestate == 1)
                {
                    //frame work, bit of a timing delay between delays to make it smoother
                    timeframe += gameTime.ElapsedGameTime.Milliseconds;

                    //go back to menu state
                    if (currentState.Buttons.B == ButtonState.Pressed && oldState.Buttons.B == ButtonState.Released)
                    {
                        // B backs out one layer at a time: first the clear-data screen, then the
                        // trial notice, and only when neither is open does it return to the main
                        // menu.
                        if (clearscreen == true) clearscreen = false;
                        else if (showtrial == true) showtrial = false;
                        else
                        {
                            // Going back to the main menu resets the cursor and clears the
                            // simulator before LoadContent(); with gamestate 0 the pad claim above
                            // works again on later frames.
                            levelselection = new Vector2(0, 0);
                            selectormovement = new Vector2(0, 0);
                            gamestate = 0;
                            timer = 0;
                            simulator.Clear();
                            LoadContent();
                            menuoptions = 0;
                        }
                    }

                    //show marketplace if needed
                    if (currentState.Buttons.Y == ButtonState.Pressed && oldState.Buttons.Y == ButtonState.Released)
                        if (Guide.IsTrialMode)
                        {
                            // Y acts only in trial mode; gamestate is already 1 here, and a player
                            // who cannot buy gets showtrial.
                            gamestate = 1;
                            if (CanPlayerBuyGame(playerplayer)) Guide.ShowMarketplace(playerplayer);
                            else showtrial = true;
                        }

                    //clear data
                    if (currentState.Buttons.X == ButtonState.Pressed && oldState.Buttons.X == ButtonState.Released)
                    {
                        //show clear data
                        if (showtrial == false) clearscreen = true;
                    }

                    //animate the logo
                    animatetime += gameTime.ElapsedGameTime.Milliseconds;
                    // Once animatetime passes 25 ms it resets to 0 and any extra time is dropped,
                    // so the logo advances at most one frame per Update.
                    if (animatetime > 25)
                    {
                        animatetime = 0;
                        // Frames advance along X first. Because the test is <, X reaches
                        // sheetSize.X itself before wrapping, so each row has sheetSize.X + 1
                        // frames. Example: sheetSize (3,2) walks X 0 to 3 on rows 0, 1 and 2, then
                        // Y returns to 0.
                        if (currentFrame.X < sheetSize.X)
                        {
                            currentFrame.X++;
                        }
                        else
                        {
                            if (currentFrame.Y < sheetSize.Y)
                                currentFrame.Y++;
                            else
                                currentFrame.Y = 0;

                            currentFrame.X = 0;
                        }
                    }

                    //check up
                    if (GamePad.GetState(playerplayer).ThumbSticks.Left.Y > 0.5f || Keyboard.GetState().IsKeyDown(Keys.Up))
                    {
                        if (showtrial == false && clearscreen == false)
                        {
                            // timeframe resets whenever the wait has passed, even when the cursor
                            // is at an edge and does not move. A held diagonal therefore never
                            // moves sideways: the vertical check runs first and resets timeframe,
                            // so the horizontal check in the same frame finds it below
                            // timeframewait, if that is above 0.
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                // selectormovement shifts by selectormovement2 together with
                                // levelselection, so the drawn cursor follows the cell.
                                if (levelselection.Y > 0)
                                {
                                    soundBank.PlayCue("select");
                                    levelselection.Y--;
                                    selectormovement.Y = selectormovement.Y - selectormovement2;
                                }
                            }
                        }
                    }

                    //check down
                    if (GamePad.GetState(playerplayer).ThumbSticks.Left.Y < -0.5f || Keyboard.GetState().IsKeyDown(Keys.Down))
                    {
                        if (showtrial == false && clearscreen == false)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                // Rows run 0 to 3.
                                if (levelselection.Y < 3)
                                {
                                    soundBank.PlayCue("select");
                                    levelselection.Y++;
                                    selectormovement.Y = selectormovement.Y + selectormovement2;
                                }
                            }
                        }
                    }

                    //check left
                    if (GamePad.GetState(playerplayer).ThumbSticks.Left.X < -0.5f || Keyboard.GetState().IsKeyDown(Keys.Left))
                    {
                        if (showtrial == false && clearscreen == false)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                // Columns run 0 to 4, so with rows 0 to 3 the grid has 20 cells.
                                if (levelselection.X > 0)
                                {
                                    soundBank.PlayCue("select");
                                    levelselection.X--;
                                    selectormovement.X = selectormovement.X - selectormovement2;
                                }
                            }
                        }

                    }

                    //check right
                    if (GamePad.GetState(playerplayer).ThumbSticks.Left.X > 0.5f || Keyboard.GetState().IsKeyDown(Keys.Right))
                    {
                        if (showtrial == false && clearscreen == false)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (levelselection.X < 4)
                                {
                                    soundBank.PlayCue("select");
                                    levelselection.X++;
                                    selectormovement.X = selectormovement.X + selectormovement2;
                                }
                            }
                        }
                    }
                }

                // Play. The level timer runs only while no menu is up and training is off, the
                // same condition under which the simulator steps at the end.
                if (gamestate == 2)
                {

                    //game selected
                    if (endgamestate == 0 && !training)
                    {
                        //increase the level timer while playing
                        timer += gameTime.ElapsedGameTime.Milliseconds;
                    }

                    //end game menu
                    if (endgamestate > 0)
                    {
                        //this timer means it has a delay before you can move
                        timeframe2 += gameTime.ElapsedGameTime.Milliseconds;

                        //up
                        if (GamePad.GetState(playerplayer).ThumbSticks.Left.Y > 0.5f || Keyboard.GetState().IsKeyDown(Keys.Up))
                        {
                            // Menus use their own delay counter timeframe2. It keeps gathering
                            // time while a menu is up and resets only when a move attempt gets
                            // past timeframewait.
                            if (timeframe2 >= timeframewait)
                            {
                                timeframe2 = 0;

                                //pause menu
                                if (endgamestate == 3)
                                {
                                    // With endgamestate 3 the cursor walks 0, 1 and 2 one step at
                                    // a time.
                                    if (menuoptions > 0)
                                    {
                                        menuoptions--;
                                        soundBank.PlayCue("select");
                                    }
                                }
                                else
                                {
                                    // In every other menu state the cursor skips option 1: up only
                                    // jumps from 2 to 0 and down from 0 to 2, so only retry and
                                    // back to level select can be chosen.
                                    if (menuoptions == 2)
                                    {
                                        menuoptions = 0;
                                        soundBank.PlayCue("select");
                                    }
                                }
                            }
                        }

                        //down
                        if (GamePad.GetState(playerplayer).ThumbSticks.Left.Y < -0.5f || Keyboard.GetState().IsKeyDown(Keys.Down))
                        {
                            if (timeframe2 >= timeframewait)
                            {
                                timeframe2 = 0;

                                if (endgamestate == 3)
                                {
                                    if (menuoptions < 2)
                                    {
                                        menuoptions++;
                                        soundBank.PlayCue("select");
                                    }
                                }
                                else
                                {
                                    if (menuoptions == 0)
                                    {
                                        menuoptions = 2;
                                        soundBank.PlayCue("select");
                                    }
                                }

                            }
                        }
                    }

                    //check for tutorial
                    if (currentState.Buttons.RightShoulder == ButtonState.Pressed && oldState.Buttons.RightShoulder == ButtonState.Released)
                    {
                        //move helper to the right
                        if (helper == 4) helper = 0;
                        else helper++;
                    }

                    // Shoulder buttons cycle helper through 0 to 4 with wrap-around: right from 4
                    // gives 0, left from 0 gives 4.
                    if (currentState.Buttons.LeftShoulder == ButtonState.Pressed && oldState.Buttons.LeftShoulder == ButtonState.Released)
                    {
                        //move helper left
                        if (helper == 0) helper = 4;
                        else helper--;
                    }

                    // Only helper values 2, 3 and 4 assign the helper pair; at 0 or 1, lefthelper
                    // and righthelper keep whatever was last assigned.
                    if (helper == 2)
                    {
                        lefthelper = lefthelper1;
                        righthelper = righthelper1;
                    }
                    else if (helper == 3)
                    {
                        lefthelper = lefthelper2;
                        righthelper = righthelper2;
                    }
                    else if (helper == 4)
                    {
                        lefthelper = lefthelper3;
                        righthelper = righthelper3;
                    }

                    // timer counts milliseconds, so realtime is the elapsed time in seconds, e.g.
                    // 12000 gives 12; this is the value kept as the level's best time below.
                    realtime = timer / 1000;
                    //sticks movement

                    //backup old just incase
                    Vector2 leftbackup = Vector2.Zero;
                    leftbackup.Y = -leftbackup.Y;
                    // The left stick drives leftstickBody; stick axes run -1 to 1 with up
                    // positive.
                    xval = GamePad.GetState(playerplayer).ThumbSticks.Left.X;
                    yval = GamePad.GetState(playerplayer).ThumbSticks.Left.Y;

                    //keyboard support
                    if (computergame)
                    {
                        // WASD give full deflection. When both keys of a pair are held, the later
                        // test wins (D over A, S over W). When both are released the axis is
                        // forced to 0, which also discards any stick input on that axis while
                        // computergame is set.
                        if (Keyboard.GetState().IsKeyDown(Keys.A))
                        {
                            xval = -1;
                        }

                        if (Keyboard.GetState().IsKeyDown(Keys.D))
                        {
                            xval = 1;
                        }

                        if (Keyboard.GetState().IsKeyDown(Keys.W))
                        {
                            yval = 1;
                        }

                        if (Keyboard.GetState().IsKeyDown(Keys.S))
                        {
                            yval = -1;
                        }

                        //check for player stopping moving
                        if (Keyboard.GetState().IsKeyUp(Keys.A) && Keyboard.GetState().IsKeyUp(Keys.D))
                        {
                            xval = 0;
                        }

                        if (Keyboard.GetState().IsKeyUp(Keys.W) && Keyboard.GetState().IsKeyUp(Keys.S))
                        {
                            yval = 0;
                        }

                    }

                    // Scales input to a velocity of up to 300. Example: stick (0.5, 0.5) becomes
                    // (150, 150), and after the flip on the next lines (150, -150).
                    xval *= 300;
                    yval *= 300;
                    // Y is negated because the stick reports up as positive while screen Y grows
                    // downward.
                    yval *= -1;

                    //check borders of screen

                    //left
                    if (leftstickBody.Position.X <= 0) xval = 500;
                    //right
                    if (leftstickBody.Position.X >= 1278) xval = -500;
                    //up
                    if (leftstickBody.Position.Y <= 0) yval = 500;
                    //down
                    if (leftstickBody.Position.Y >= 718) yval = -500;

                    //check inside level
                    if (level == 2)
                    {
                        // The edge checks just above replace input with 500 pointing back inside
                        // at X 0 or 1278 and Y 0 or 718, and level walls work the same way near a
                        // line. Level 2: a barrier at Y 320 to 330 for X 50 to 1250 whose upper
                        // half pushes up and lower half pushes down; at exactly Y 325 both match
                        // and the second, pushing down, wins.
                        if (leftstickBody.Position.Y >= 320 && leftstickBody.Position.Y <= 325 && leftstickBody.Position.X >= 50 && leftstickBody.Position.X <= 1250) yval = -500;
                        if (leftstickBody.Position.Y >= 325 && leftstickBody.Position.Y <= 330 && leftstickBody.Position.X >= 50 && leftstickBody.Position.X <= 1250) yval = 500;

                    }
                    else if (level == 3)
                    {
                        // Level 3: in the strip X 640 to 650 the left body is pushed left, while
                        // the right body is pushed right below, so each stays on its own half.
                        if (leftstickBody.Position.Y >= 0 && leftstickBody.Position.Y <= 720 && leftstickBody.Position.X >= 640 && leftstickBody.Position.X <= 650) xval = -500;

                    }
                    else if (level == 4 || level == 9)
                    {
                        // Levels 4 and 9: a vertical wall at X 620 to 630 from the top down to Y
                        // 300, split at 625 so each side pushes away from the wall.
                        if (leftstickBody.Position.Y >= 0 && leftstickBody.Position.Y <= 300 && leftstickBody.Position.X >= 620 && leftstickBody.Position.X <= 625) xval = -500;
                        if (leftstickBody.Position.Y >= 0 && leftstickBody.Position.Y <= 300 && leftstickBody.Position.X >= 625 && leftstickBody.Position.X <= 630) xval = 500;

                    }
                    else if (level == 11)
                    {
                        // Level 11: the whole band from Y 0 to 350 pushes down, keeping the body
                        // below Y 350.
                        if (leftstickBody.Position.Y >= 0 && leftstickBody.Position.Y <= 350) yval = 500;

                    }
                    else if (level == 12)
                    {
                        // Level 12: the band Y 190 to 200 only pushes up, so a body moving down is
                        // turned back, while one entering from below is carried up through it.
                        if (leftstickBody.Position.Y >= 190 && leftstickBody.Position.Y <= 200) yval = -500;
                    }
                    else if (level == 13)
                    {
                        // Level 13: a vertical wall at X 620 to 630 for Y 450 to 720, split at 625
                        // like levels 4 and 9.
                        if (leftstickBody.Position.Y >= 450 && leftstickBody.Position.Y <= 720 && leftstickBody.Position.X >= 620 && leftstickBody.Position.X <= 625) xval = -500;
                        if (leftstickBody.Position.Y >= 450 && leftstickBody.Position.Y <= 720 && leftstickBody.Position.X >= 625 && leftstickBody.Position.X <= 630) xval = 500;

                    }
                    else if (level == 14)
                    {
                        // Level 14: X 620 to 630 below Y 450 pushes right, and X 0 to 630 below Y
                        // 400 pushes up. A body in the overlap gets both at once and moves up and
                        // to the right, out of the lower-left area.
                        if (leftstickBody.Position.Y >= 450 && leftstickBody.Position.Y <= 720 && leftstickBody.Position.X >= 620 && leftstickBody.Position.X <= 630) xval = 500;
                        if (leftstickBody.Position.Y >= 400 && leftstickBody.Position.Y <= 720 && leftstickBody.Position.X >= 0 && leftstickBody.Position.X <= 630) yval = -500;
                    }

                    if (level == 15)
                    {
                        // Level 15: a barrier at Y 370 to 380 for X 400 to 900, split at 375 like
                        // level 2.
                        if (leftstickBody.Position.Y >= 370 && leftstickBody.Position.Y <= 375 && leftstickBody.Position.X >= 400 && leftstickBody.Position.X <= 900) yval = -500;
                        if (leftstickBody.Position.Y >= 375 && leftstickBody.Position.Y <= 380 && leftstickBody.Position.X >= 400 && leftstickBody.Position.X <= 900) yval = 500;
                    }

                    // The velocity is assigned, not added, every frame, so the body follows input
                    // directly and is no longer driven once input returns to 0.
                    leftstickBody.LinearVelocity = new Vector2(xval, yval);

                    // The right stick drives rightstickBody through the same steps as the left,
                    // with the arrow keys taking the place of WASD under computergame.
                    xval2 = GamePad.GetState(playerplayer).ThumbSticks.Right.X;
                    yval2 = GamePad.GetState(playerplayer).ThumbSticks.Right.Y;


                    //keyboard support
                    if (computergame)
                    {
                        // The Left and Right arrows also feed the torque below, so on the
                        // keyboard, moving the right body sideways also turns the left body.
                        if (Keyboard.GetState().IsKeyDown(Keys.Left))
                        {
                            xval2 = -1;
                        }

                        if (Keyboard.GetState().IsKeyDown(Keys.Right))
                        {
                            xval2 = 1;
                        }

                        if (Keyboard.GetState().IsKeyDown(Keys.Up))
                        {
                            yval2 = 1;
                        }

                        if (Keyboard.GetState().IsKeyDown(Keys.Down))
                        {
                            yval2 = -1;
                        }

                        //check for player stopping moving
                        if (Keyboard.GetState().IsKeyUp(Keys.Left) && Keyboard.GetState().IsKeyUp(Keys.Right))
                        {
                            xval2 = 0;
                        }

                        if (Keyboard.GetState().IsKeyUp(Keys.Up) && Keyboard.GetState().IsKeyUp(Keys.Down))
                        {
                            yval2 = 0;
                        }

                    }
                    xval2 *= 300;
                    yval2 *= 300;
                    yval2 *= -1;

                    //check borders of screen

                    //left
                    if (rightstickBody.Position.X <= 0) xval2 = 500;
                    //right
                    if (rightstickBody.Position.X >= 1278) xval2 = -500;
                    //up
                    if (rightstickBody.Position.Y <= 0) yval2 = 500;
                    //down
                    if (rightstickBody.Position.Y >= 718) yval2 = -500;

                    //check inside level
                    if (level == 2)
                    {
                        if (rightstickBody.Position.Y >= 320 && rightstickBody.Position.Y <= 325 && rightstickBody.Position.X >= 50 && rightstickBody.Position.X <= 1250) yval2 = -500;
                        if (rightstickBody.Position.Y >= 325 && rightstickBody.Position.Y <= 330 && rightstickBody.Position.X >= 50 && rightstickBody.Position.X <= 1250) yval2 = 500;

                    }
                    else if (level == 3)
                    {
                        // In level 3 the right body is pushed toward higher X, the opposite of the
                        // left body.
                        if (rightstickBody.Position.Y >= 0 && rightstickBody.Position.Y <= 720 && rightstickBody.Position.X >= 640 && rightstickBody.Position.X <= 650) xval2 = 500;
                    }
                    else if (level == 4 || level == 9)
                    {
                        if (rightstickBody.Position.Y >= 0 && rightstickBody.Position.Y <= 300 && rightstickBody.Position.X >= 620 && rightstickBody.Position.X <= 625) xval2 = -500;
                        if (rightstickBody.Position.Y >= 0 && rightstickBody.Position.Y <= 300 && rightstickBody.Position.X >= 625 && rightstickBody.Position.X <= 630) xval2 = 500;

                    }
                    else if (level == 11)
                    {
                        if (rightstickBody.Position.Y >= 0 && rightstickBody.Position.Y <= 350) yval2 = 500;
                    }
                    else if (level == 12)
                    {
                        if (rightstickBody.Position.Y >= 190 && rightstickBody.Position.Y <= 200) yval2 = -500;
                    }
                    else if (level == 13)
                    {
                        if (rightstickBody.Position.Y >= 450 && rightstickBody.Position.Y <= 720 && rightstickBody.Position.X >= 620 && rightstickBody.Position.X <= 625) xval2 = -500;
                        if (rightstickBody.Position.Y >= 450 && rightstickBody.Position.Y <= 720 && rightstickBody.Position.X >= 625 && rightstickBody.Position.X <= 630) xval2 = 500;

                    }
                    else if (level == 14)
                    {
                        if (rightstickBody.Position.Y >= 450 && rightstickBody.Position.Y <= 720 && rightstickBody.Position.X >= 620 && rightstickBody.Position.X <= 630) xval2 = 500;
                        if (rightstickBody.Position.Y >= 400 && rightstickBody.Position.Y <= 720 && rightstickBody.Position.X >= 0 && rightstickBody.Position.X <= 630) yval2 = -500;
                    }

                    if (level == 15)
                    {
                        if (rightstickBody.Position.Y >= 370 && rightstickBody.Position.Y <= 375 && rightstickBody.Position.X >= 400 && rightstickBody.Position.X <= 900) yval2 = -500;
                        if (rightstickBody.Position.Y >= 375 && rightstickBody.Position.Y <= 380 && rightstickBody.Position.X >= 400 && rightstickBody.Position.X <= 900) yval2 = 500;
                    }

                    // Assigned every frame like the left body, with the same edge and wall
                    // overrides already applied.
                    rightstickBody.LinearVelocity = new Vector2(xval2, yval2);

                    xtest = leftbackup.X;
                    ytest = leftbackup.Y;

                    // Torque for the left body comes from the frame snapshot's Left/Right arrows:
                    // -1000, +1000, or 0 when both or neither are held. It is applied whether or
                    // not computergame is set.
                    float t = 0.0f;

                    if (state.IsKeyDown(Keys.Left))
                    {
                        t -= 1000.0f;
                    }

                    if (state.IsKeyDown(Keys.Right))
                    {
                        t += 1000.0f;
                    }

                    leftstickBody.ApplyTorque(t);

                    //check for level fail

                    if (level < 6 || level == 7 || level == 11 || level == 12 || level == 13)
                    {
                        // Fail when the tracked object drops below Y 750, beyond the 718 bottom
                        // edge used above. Setting endgamestate only from 0 plays the fail cue
                        // once and leaves a pause (1) or an ended level unchanged.
                        if (sushiroll1Body.Position.Y > 750)
                        {
                            //fail
                            if (endgamestate == 0)
                            {
                                endgamestate = 2;
                                currentscore = "F";
                                soundBank.PlayCue("crowdwrong");
                            }
                        }
                    }
                    else if (level == 6 || level == 10)
                    {
                        // Levels 6 and 10 use a limit of 1000 and fail if either chopstick passes
                        // it.
                        if (chopstick1Body.Position.Y > 1000 || chopstick2Body.Position.Y > 1000)
                        {
                            //fail
                            if (endgamestate == 0)
                            {
                                endgamestate = 2;
                                currentscore = "F";
                                soundBank.PlayCue("crowdwrong");
                            }
                        }
                    }
                    else if (level == 8)
                    {
                        if (onigiriBody.Position.Y > 750)
                        {
                            //fail
                            if (endgamestate == 0)
                            {
                                endgamestate = 2;
                                currentscore = "F";
                                soundBank.PlayCue("crowdwrong");
                            }
                        }
                    }
                    else if (level == 9 || level == 14 || level == 15)
                    {
                        if (sushiBody.Position.Y > 750)
                        {
                            //fail
                            if (endgamestate == 0)
                            {
                                endgamestate = 2;
                                currentscore = "F";
                                soundBank.PlayCue("crowdwrong");
                            }
                        }
                    }
                    else if (level == 16)
                    {
                        if (lvl16_1Body.Position.Y > 750)
                        {
                            //fail
                            if (endgamestate == 0)
                            {
                                endgamestate = 2;
                                currentscore = "F";
                                soundBank.PlayCue("crowdwrong");
                            }
                        }
                    }
                    else if (level == 17)
                    {
                        // Levels with several pieces fail as soon as any one of them falls.
                        if (lvl17_1Body.Position.Y > 750 || lvl17_2Body.Position.Y > 750)
                        {
                            //fail
                            if (endgamestate == 0)
                            {
                                endgamestate = 2;
                                currentscore = "F";
                                soundBank.PlayCue("crowdwrong");
                            }
                        }
                    }
                    else if (level == 18)
                    {
                        if (lvl18_1Body.Position.Y > 750 || lvl18_2Body.Position.Y > 750)
                        {
                            //fail
                            if (endgamestate == 0)
                            {
                                endgamestate = 2;
                                currentscore = "F";
                                soundBank.PlayCue("crowdwrong");
                            }
                        }
                    }
                    else if (level == 19)
                    {
                        if (lvl19_1Body.Position.Y > 750 || lvl19_2Body.Position.Y > 750 || lvl19_3Body.Position.Y > 750)
                        {
                            //fail
                            if (endgamestate == 0)
                            {
                                endgamestate = 2;
                                currentscore = "F";
                                soundBank.PlayCue("crowdwrong");
                            }
                        }
                    }
                    else if (level == 20)
                    {
                        if (lvl20_1Body.Position.Y > 750 || lvl20_2Body.Position.Y > 750 || lvl20_3Body.Position.Y > 750)
                        {
                            //fail
                            if (endgamestate == 0)
                            {
                                endgamestate = 2;
                                currentscore = "F";
                                soundBank.PlayCue("crowdwrong");
                            }
                        }
                    }


                    //check for win

                    if (level == 1 && endgamestate != 3)
                    {
                        // Level 1 is won when the roll is inside X 987 to 1116, Y 618 to 622. The
                        // best time keeps the smaller realtime, with 0 meaning no record: from 0,
                        // finishing at 15 stores 15, then 12 replaces it but 18 does not. While
                        // endgamestate is 3 the test is skipped.
                        if (sushiroll1Body.Position.X <= 1116 && sushiroll1Body.Position.X >= 987 && sushiroll1Body.Position.Y <= 622 && sushiroll1Body.Position.Y >= 618)
                        {
                            //fininsh
                            if (realtime < gameData.L1 || gameData.L1 == 0) gameData.L1 = realtime;
                            endlevel();
                        }
                    }
                    else if (level == 2 && endgamestate != 3)
                    {
                        if (sushiroll1Body.Position.X <= 715 && sushiroll1Body.Position.X >= 584 && sushiroll1Body.Position.Y <= 592 && sushiroll1Body.Position.Y >= 588 && sushiroll2Body.Position.X <= 715 && sushiroll2Body.Position.X >= 584 && sushiroll2Body.Position.Y <= 592 && sushiroll2Body.Position.Y >= 588)
                        {
                            //fininsh
                            if (realtime < gameData.L2 || gameData.L2 == 0) gameData.L2 = realtime;
                            endlevel();
                        }

                        //check fail
                        if (sushiroll2Body.Position.Y > 750)
                        {
                            // The second-roll fail in levels 2, 5 and 11 sets endgamestate 2
                            // whatever its current value and plays no cue, so it can replace a
                            // pause or another state.
                            endgamestate = 2;
                            currentscore = "F";
                        }
                    }
                    else if (level == 3 && endgamestate != 3)
                    {
                        if (sushiroll1Body.Position.X <= 415 && sushiroll1Body.Position.X >= 285 && sushiroll1Body.Position.Y <= 592 && sushiroll1Body.Position.Y >= 588)
                        {
                            //fininsh
                            if (realtime < gameData.L3 || gameData.L3 == 0) gameData.L3 = realtime;
                            endlevel();
                        }
                    }
                    else if (level == 4 && endgamestate != 3)
                    {
                        if (sushiroll1Body.Position.X <= 1115 && sushiroll1Body.Position.X >= 985 && sushiroll1Body.Position.Y <= 592 && sushiroll1Body.Position.Y >= 588)
                        {
                            //fininsh
                            if (realtime < gameData.L4 || gameData.L4 == 0) gameData.L4 = realtime;
                            endlevel();
                        }
                    }
                    else if (level == 5 && endgamestate != 3)
                    {
                        if (sushiroll1Body.Position.X <= 715 && sushiroll1Body.Position.X >= 584 && sushiroll1Body.Position.Y <= 267 && sushiroll1Body.Position.Y >= 263 && sushiroll2Body.Position.X <= 715 && sushiroll2Body.Position.X >= 584 && sushiroll2Body.Position.Y <= 267 && sushiroll2Body.Position.Y >= 263)
                        {
                            //fininsh
                            if (realtime < gameData.L5 || gameData.L5 == 0) gameData.L5 = realtime;
                            endlevel();
                        }

                        //check fail
                        if (sushiroll2Body.Position.Y > 750)
                        {
                            endgamestate = 2;
                            currentscore = "F";
                        }
                    }
                    else if (level == 6 && endgamestate != 3)
                    {
                        if (chopstick1Body.Position.X <= 1095 && chopstick1Body.Position.X >= 1005 && chopstick1Body.Position.Y <= 369 && chopstick1Body.Position.Y >= 354 && chopstick2Body.Position.X <= 1095 && chopstick2Body.Position.X >= 1005 && chopstick2Body.Position.Y <= 369 && chopstick2Body.Position.Y >= 354)
                        {
                            //fininsh
                            if (realtime < gameData.L6 || gameData.L6 == 0) gameData.L6 = realtime;
                            endlevel();
                        }
                    }
                    else if (level == 7 && endgamestate != 3)
                    {
                        if (sushiroll1Body.Position.X <= 1115 && sushiroll1Body.Position.X >= 985 && sushiroll1Body.Position.Y <= 592 && sushiroll1Body.Position.Y >= 588)
                        {
                            //fininsh
                            if (realtime < gameData.L7 || gameData.L7 == 0) gameData.L7 = realtime;
                            endlevel();
                        }
                    }
                    else if (level == 8 && endgamestate != 3)
                    {
                        if (onigiriBody.Position.X <= 1053 && onigiriBody.Position.X >= 1044 && onigiriBody.Position.Y <= 169 && onigiriBody.Position.Y >= 160)
                        {
                            //fininsh
                            if (realtime < gameData.L8 || gameData.L8 == 0) gameData.L8 = realtime;
                            endlevel();
                        }
                    }
                    else if (level == 9 && endgamestate != 3)
                    {
                        if (sushiBody.Position.X <= 1071 && sushiBody.Position.X >= 1023 && sushiBody.Position.Y <= 608 && sushiBody.Position.Y >= 602)
                        {
                            //fininsh
                            if (realtime < gameData.L9 || gameData.L9 == 0) gameData.L9 = realtime;
                            endlevel();
                        }
                    }
                    else if (level == 10 && endgamestate != 3)
                    {
                        if (chopstick1Body.Position.X <= 1095 && chopstick1Body.Position.X >= 1005 && chopstick1Body.Position.Y <= 369 && chopstick1Body.Position.Y >= 354 && chopstick2Body.Position.X <= 1095 && chopstick2Body.Position.X >= 1005 && chopstick2Body.Position.Y <= 369 && chopstick2Body.Position.Y >= 354)
                        {
                            //fininsh
                            if (realtime < gameData.L10 || gameData.L10 == 0) gameData.L10 = realtime;
                            endlevel();
                        }
                    }
                    else if (level == 11 && endgamestate != 3)
                    {
                        if (sushiroll1Body.Position.X <= 715 && sushiroll1Body.Position.X >= 580 && sushiroll1Body.Position.Y <= 267 && sushiroll1Body.Position.Y >= 263 && sushiroll2Body.Position.X <= 715 && sushiroll2Body.Position.X >= 580 && sushiroll2Body.Position.Y <= 267 && sushiroll2Body.Position.Y >= 263)
                        {
                            //fininsh
                            if (realtime < gameData.L11 || gameData.L11 == 0) gameData.L11 = realtime;
                            endlevel();
                        }

                        //check fail
                        if (sushiroll2Body.Position.Y > 750)
                        {
                            endgamestate = 2;
                            currentscore = "F";
                        }
                    }
                    else if (level == 12 && endgamestate != 3)
                    {
                        if (sushiroll1Body.Position.X <= 715 && sushiroll1Body.Position.X >= 584 && sushiroll1Body.Position.Y <= 592 && sushiroll1Body.Position.Y >= 588)
                        {
                            //fininsh
                            if (realtime < gameData.L12 || gameData.L12 == 0) gameData.L12 = realtime;
                            endlevel();
                        }
                    }
                    else if (level == 13 && endgamestate != 3)
                    {
                        if (sushiroll1Body.Position.X <= 1120 && sushiroll1Body.Position.X >= 983 && sushiroll1Body.Position.Y <= 193 && sushiroll1Body.Position.Y >= 185)
                        {
                            //fininsh
                            if (realtime < gameData.L13 || gameData.L13 == 0) gameData.L13 = realtime;
                            endlevel();
                        }
                    }
                    else if (level == 14 && endgamestate != 3)
                    {
                        // Level 14's platform moves only while endgamestate is 0; training does
                        // not stop it.
                        if (endgamestate == 0)
                        {
                            // platformmove resets to 0 after each step, so the platform moves at
                            // most 2 per Update, about 120 per second at 60 updates a second.
                            platformmove += gameTime.ElapsedGameTime.Milliseconds;
                            if (platformmove >= 10)
                            {
                                //move platform
                                platformmove = 0;
                                if (goingright == true) moveX = moveX + 2;
                                else moveX = moveX - 2;

                                // Direction flips on the platform's current position, before the
                                // new one is written, which keeps it between about 250 and 950 in
                                // X.
                                if (platform3Body.Position.X <= 250)
                                {
                                    goingright = true;
                                }
                                else
                                {
                                    if (platform3Body.Position.X >= 950)
                                    {
                                        goingright = false;
                                    }
                                }

                                // Position is set directly rather than through physics, and
                                // lvl18_block1Body follows at offset (-170, -25).
                                platform3Body.Position = new Vector2(moveX, moveY);
                                lvl18_block1Body.Position = new Vector2(moveX - 170, moveY - 25);
                            }
                        }

                        if (sushiBody.Position.X <= 1077 && sushiBody.Position.X >= 1023 && sushiBody.Position.Y <= 132 && sushiBody.Position.Y >= 124)
                        {
                            //fininsh
                            if (realtime < gameData.L14 || gameData.L14 == 0) gameData.L14 = realtime;
                            endlevel();
                        }
                    }
                    else if (level == 15 && endgamestate != 3)
                    {
                        if (sushiBody.Position.X <= 680 && sushiBody.Position.X >= 624 && sushiBody.Position.Y <= 182 && sushiBody.Position.Y >= 176)
                        {
                            //fininsh
                            if (realtime < gameData.L15 || gameData.L15 == 0) gameData.L15 = realtime;
                            endlevel();
                        }
                    }
                    else if (level == 16 && endgamestate != 3)
                    {
                        // Level 16 also needs Rotation between 3 and 4 radians, roughly upside
                        // down since pi is about 3.14, with the piece within 2 of (650, 530).
                        if (lvl16_1Body.Position.X <= 652 && lvl16_1Body.Position.X >= 648 && lvl16_1Body.Position.Y <= 532 && lvl16_1Body.Position.Y >= 528 && lvl16_1Body.Rotation > 3 && lvl16_1Body.Rotation < 4)
                        {
                            //fininsh
                            if (realtime < gameData.L16 || gameData.L16 == 0) gameData.L16 = realtime;
                            endlevel();
                        }
                    }
                    else if (level == 17 && endgamestate != 3)
                    {
                        // Levels 17 to 20 need each piece inside its box and with Rotation between
                        // -1 and 1 radian, about 57 degrees either way.
                        if (lvl17_1Body.Position.X <= 750 && lvl17_1Body.Position.X >= 550 && lvl17_1Body.Position.Y <= 250 && lvl17_1Body.Position.Y >= 246 && lvl17_1Body.Rotation < 1 && lvl17_1Body.Rotation > -1 && lvl17_2Body.Position.X <= 750 && lvl17_2Body.Position.X >= 550 && lvl17_2Body.Position.Y <= 300 && lvl17_2Body.Position.Y >= 296 && lvl17_2Body.Rotation < 1 && lvl17_2Body.Rotation > -1)
                        {
                            //fininsh
                            if (realtime < gameData.L17 || gameData.L17 == 0) gameData.L17 = realtime;
                            endlevel();
                        }
                    }
                    else if (level == 18 && endgamestate != 3)
                    {
                        if (lvl18_1Body.Position.X <= 653 && lvl18_1Body.Position.X >= 643 && lvl18_1Body.Position.Y <= 486 && lvl18_1Body.Position.Y >= 482 && lvl18_1Body.Rotation < 1 && lvl18_1Body.Rotation > -1 && lvl18_2Body.Position.X <= 651 && lvl18_2Body.Position.X >= 647 && lvl18_2Body.Position.Y <= 550 && lvl18_2Body.Position.Y >= 545 && lvl18_2Body.Rotation < 1 && lvl18_2Body.Rotation > -1)
                        {
                            //fininsh
                            if (realtime < gameData.L18 || gameData.L18 == 0) gameData.L18 = realtime;
                            endlevel();
                        }
                    }
                    else if (level == 19 && endgamestate != 3)
                    {
                        // level19X is lvl19_1's X saved at the end of the previous Update, so
                        // pieces 2 and 3 must also be within 10 of the first piece's X, keeping
                        // the stack aligned.
                        if (lvl19_1Body.Position.X <= 829 && lvl19_1Body.Position.X >= 486 && lvl19_1Body.Position.Y <= 120 && lvl19_1Body.Position.Y >= 114 && lvl19_1Body.Rotation < 1 && lvl19_1Body.Rotation > -1 && lvl19_2Body.Position.X <= 829 && lvl19_2Body.Position.X >= 486 && lvl19_2Body.Position.Y <= 160 && lvl19_2Body.Position.Y >= 154 && lvl19_2Body.Rotation < 1 && lvl19_2Body.Rotation > -1 && lvl19_3Body.Position.X <= 829 && lvl19_3Body.Position.X >= 486 && lvl19_3Body.Position.Y <= 214 && lvl19_3Body.Position.Y >= 211 && lvl19_3Body.Rotation < 1 && lvl19_3Body.Rotation > -1 && lvl19_2Body.Position.X <= level19X + 10 && lvl19_2Body.Position.X >= level19X - 10 && lvl19_3Body.Position.X <= level19X + 10 && lvl19_3Body.Position.X >= level19X - 10)
                        {
                            //fininsh
                            if (realtime < gameData.L19 || gameData.L19 == 0) gameData.L19 = realtime;
                            endlevel();
                        }
                    }
                    else if (level == 20 && endgamestate != 3)
                    {
                        // level20X is lvl20_3's X from the previous Update; piece 1 must be 0 to
                        // 55 left of it and piece 2 0 to 55 right of it. Example: with level20X at
                        // 650, piece 1 needs X 595 to 650 and piece 2 needs 650 to 705, on top of
                        // their own boxes.
                        if (lvl20_1Body.Position.X <= 711 && lvl20_1Body.Position.X >= 497 && lvl20_1Body.Position.Y <= 277 && lvl20_1Body.Position.Y >= 272 && lvl20_1Body.Rotation < 1 && lvl20_1Body.Rotation > -1 && lvl20_2Body.Position.X <= 801 && lvl20_2Body.Position.X >= 578 && lvl20_2Body.Position.Y <= 276 && lvl20_2Body.Position.Y >= 273 && lvl20_2Body.Rotation < 1 && lvl20_2Body.Rotation > -1 && lvl20_3Body.Position.X <= 748 && lvl20_3Body.Position.X >= 552 && lvl20_3Body.Position.Y <= 302 && lvl20_3Body.Position.Y >= 298 && lvl20_3Body.Rotation < 1 && lvl20_3Body.Rotation > -1 && lvl20_1Body.Position.X <= level20X + 0 && lvl20_1Body.Position.X >= level20X - 55 && lvl20_2Body.Position.X <= level20X + 55 && lvl20_2Body.Position.X >= level20X - 0)
                        {
                            //fininsh
                            if (realtime < gameData.L20 || gameData.L20 == 0) gameData.L20 = realtime;
                            endlevel();
                        }
                    }

                    // hasgameover stays true while any menu is up; retry, next level, back to
                    // level select and resuming from pause clear it.
                    if (endgamestate > 0)
                    {
                        //level has ended, 
                        hasgameover = true;
                    }

                }

                // Saved after the win checks, so the next frame's checks compare against this
                // frame's position.
                if (level == 19) level19X = lvl19_1Body.Position.X;
                if (level == 20) level20X = lvl20_3Body.Position.X;

                //current background
                if (gamestate < 2) currentbackground = background1;
                else
                {
                    // Menus use background1; levels 1 to 5 use background2, 6 to 10 background3,
                    // 11 to 15 background4, and 16 and above background1.
                    if (level < 6) currentbackground = background2;
                    else if (level < 11) currentbackground = background3;
                    else if (level < 16) currentbackground = background4;
                    else currentbackground = background1;
                }

                // The step is in seconds, e.g. 16 ms becomes 0.016. Level select, every
                // end-of-level or pause menu, and training do not advance the simulator.
                if (gamestate == 0 || (gamestate == 2 && endgamestate == 0 && !training)) simulator.Update(gameTime.ElapsedGameTime.Milliseconds * 0.001f);
                // Saved only here, inside the non-logo branch, so Enter edge detection compares
                // with the last frame that ran this branch.
                oldKeyboardState = state;
                // Inside the else branch, so base.Update runs only once the logo phase is over.
                base.Update(gameTime); //finish updating the game
            }
        }
    }
}
