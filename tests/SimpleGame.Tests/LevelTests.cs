/*
 * Plays levels through Play with held keys and pad presses, and checks the game's own fields by
 * name. In these asserts endgamestate gives the outcome: 0 while playing, 1 paused, 2 failed and 3
 * finished. The cases cover the instruction card and the two tips, a no-entry zone, finishing
 * level 1 with its best time saved and loaded again, failing it, and the pause and end menus.
 */
using System.IO;
using FarseerGames.FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using SimpleGame;
using Xunit;

public class LevelTests
{
    [Fact]
    public void InstructionCardWaitsThenTheTipsMoveAndTheTimerRuns()
    {
        using (Play play = Play.AtLevelSelect())
        {
            Assert.Equal(1, play.Get<int>("gamestate"));
            play.Press(Keys.Enter);
            Assert.True(play.Get<bool>("training"));
            // While the card is up, 30 frames of D leave the left tip where it starts, at (200,
            // 200).
            play.Frames(30, Keys.D);
            Assert.Equal(new Vector2(200, 200), play.Get<Body>("leftstickBody").Position);

            play.Press(Keys.Enter);
            // With the card gone, D and S move the left tip right and down, and Left and Up move
            // the right tip left and up, though not above y 0.
            play.Frames(30, Keys.D, Keys.S);
            Vector2 left = play.Get<Body>("leftstickBody").Position;
            Assert.True(left.X > 300 && left.Y > 300);
            play.Frames(30, Keys.Left, Keys.Up);
            Vector2 right = play.Get<Body>("rightstickBody").Position;
            Assert.True(right.X < 800 && right.Y < 200 && right.Y >= 0);
            // The Enter press and the two 30-frame holds make 66 frames, 1.1 s at 60 Hz, so the
            // timer must show more than 0.9.
            Assert.True(play.Get<decimal>("realtime") > 0.9m);

            play.Press(Buttons.RightShoulder);
            Assert.Equal(2, play.Get<int>("helper"));
            play.Press(Buttons.LeftShoulder);
            play.Press(Buttons.LeftShoulder);
            Assert.Equal(0, play.Get<int>("helper"));
        }
    }

    [Fact]
    public void NoEntryZonePushesATipBack()
    {
        using (Play play = Play.AtLevelSelect())
        {
            // A time on level 1 lets level 2, at (1, 0), be started.
            play.Set("gameData", new Game1.GameData { L1 = 5 });
            play.StartLevel(1, 0);
            play.Frames(60, Keys.D);
            play.Frames(120, Keys.S);
            // After the move right, 120 frames of S still leave the left tip between y 300 and
            // 330.
            Assert.InRange(play.Get<Body>("leftstickBody").Position.Y, 300, 330);
        }
    }

    [Fact]
    public void RollInTheTrayFinishesTheLevelAndItsBestTimeIsSavedAndLoaded()
    {
        // The save is deleted first, so the file read below and the second game's load can only
        // hold this run's time.
        if (File.Exists(Play.SaveFile)) File.Delete(Play.SaveFile);
        Play.FullVersion(() =>
        {
            decimal time;
            using (Play play = Play.AtLevelSelect())
            {
                play.StartLevel(0, 0);
                play.Frames(60);
                // Level 2, at (1, 0), stays locked until level 1 has a time.
                Assert.False((bool)play.Call("checkunlocked", 1f, 0f));
                play.DropRollIntoTheTray();

                Assert.Equal(3, play.Get<int>("endgamestate"));
                time = play.Get<Game1.GameData>("gameData").L1;
                // The level ran 60 frames plus at most the drop's 240, about 5 s at 60 Hz, so its
                // time falls between 1 and 6.
                Assert.InRange(time, 1m, 6m);
                Assert.Equal("A", play.Get<string>("currentscore"));
                Assert.True((bool)play.Call("checkunlocked", 1f, 0f));
                Assert.Contains("<L1>" + time + "</L1>", File.ReadAllText(Play.SaveFile));
            }
            // A new game reads the save from the same home folder and gets the same time back.
            using (Play again = Play.AtLevelSelect())
                Assert.Equal(time, again.Get<Game1.GameData>("gameData").L1);
        });
    }

    [Fact]
    public void RollOffTheScreenFailsTheLevel()
    {
        using (Play play = Play.AtLevelSelect())
        {
            play.StartLevel(0, 0);
            // Placed past the left edge, the roll leaves the screen, and the level fails with an F
            // and records no time.
            play.Get<Body>("sushiroll1Body").Position = new Vector2(-80, 600);
            play.Frames(120);
            Assert.Equal(2, play.Get<int>("endgamestate"));
            Assert.Equal("F", play.Get<string>("currentscore"));
            Assert.Equal(0m, play.Get<Game1.GameData>("gameData").L1);
        }
    }

    [Fact]
    public void StartPausesAndTheEndMenuRetriesGoesNextOrBackToTheLevelSelect()
    {
        using (Play play = Play.AtLevelSelect())
        {
            play.StartLevel(0, 0);
            play.Press(Buttons.Start);
            Assert.Equal(1, play.Get<int>("endgamestate"));
            decimal paused = play.Get<decimal>("realtime");
            // The timer stands still through 30 paused frames.
            play.Frames(30);
            Assert.Equal(paused, play.Get<decimal>("realtime"));
            play.Press(Buttons.Start);
            Assert.Equal(0, play.Get<int>("endgamestate"));

            play.DropRollIntoTheTray();
            Assert.Equal(3, play.Get<int>("endgamestate"));
            // The end menu opens on option 1, and Enter takes it on to level 2 with its card
            // shown.
            Assert.Equal(1, play.Get<int>("menuoptions"));
            play.Press(Keys.Enter);
            Assert.Equal(2, play.Get<int>("level"));
            Assert.Equal(0, play.Get<int>("endgamestate"));
            Assert.True(play.Get<bool>("training"));

            // Enter clears the card, Start pauses, and Enter on the pause menu restarts level 2,
            // which puts the roll back at (150, 225).
            play.Press(Keys.Enter);
            play.Press(Buttons.Start);
            play.Press(Keys.Enter);
            Assert.Equal(0, play.Get<int>("endgamestate"));
            Assert.Equal(2, play.Get<int>("level"));
            Assert.Equal(new Vector2(150, 225), play.Get<Body>("sushiroll1Body").Position);

            play.Press(Keys.Enter);
            play.Press(Buttons.Start);
            // Down moves the pause menu to option 2, and Enter takes that back to the level
            // select.
            play.Frames(10, Keys.Down);
            Assert.Equal(2, play.Get<int>("menuoptions"));
            play.Press(Keys.Enter);
            Assert.Equal(1, play.Get<int>("gamestate"));
        }
    }
}
