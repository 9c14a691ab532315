/*
 * Checks the title and the level select: progress saved before the game starts is loaded, the
 * selector moves and starts only open levels, B returns to the title, and in trial mode a level
 * past the third shows the trial screen. WriteSave serializes save data to the file that Play
 * points the game at, so a test can begin from chosen progress.
 */
using System.IO;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using SimpleGame;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// File.Create does not make folders, so the SavedGames folder is created first; XmlSerializer
    /// writes elements such as &lt;L1&gt;, the form LevelTests finds in the game's own save.
    /// </summary>
    internal static void WriteSave(Game1.GameData data)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Play.SaveFile));
        using (FileStream stream = File.Create(Play.SaveFile))
            new XmlSerializer(typeof(Game1.GameData)).Serialize(stream, data);
    }

    [Fact]
    public void EnterOnTheTitleOpensTheLevelSelectAndLoadsProgress()
    {
        // The save is written before AtLevelSelect starts the game, so it is there when the game
        // loads progress.
        WriteSave(new Game1.GameData { L1 = 6.5m, L2 = 9m });
        Play.FullVersion(() =>
        {
            using (Play play = Play.AtLevelSelect())
            {
                Assert.Equal(1, play.Get<int>("gamestate"));
                Assert.True(play.Get<bool>("computergame"));
                Assert.Equal(6.5m, play.Get<Game1.GameData>("gameData").L1);
                Assert.Equal(9m, play.Get<Game1.GameData>("gameData").L2);
            }
        });
    }

    [Fact]
    public void SelectorMovesRefusesALockedLevelAndStartsAnOpenOne()
    {
        using (Play play = Play.AtLevelSelect())
        {
            play.Frames(10, Keys.Right);
            play.Frames(10, Keys.Down);
            Assert.Equal(new Vector2(1, 1), play.Get<Vector2>("levelselection"));
            // Held far longer than needed, Up and Left bring the selector back to exactly (0, 0).
            play.Frames(30, Keys.Up);
            play.Frames(30, Keys.Left);
            Assert.Equal(Vector2.Zero, play.Get<Vector2>("levelselection"));

            play.Frames(10, Keys.Right);
            // Level 2 at (1, 0) is refused and the game stays on the level select; level 1 at (0,
            // 0) then starts with its card.
            play.Press(Keys.Enter);
            Assert.Equal(1, play.Get<int>("gamestate"));

            play.Frames(10, Keys.Left);
            play.Press(Keys.Enter);
            Assert.Equal(2, play.Get<int>("gamestate"));
            Assert.Equal(1, play.Get<int>("level"));
            Assert.True(play.Get<bool>("training"));
        }
    }

    [Fact]
    public void BGoesBackToTheTitle()
    {
        using (Play play = Play.AtLevelSelect())
        {
            play.Press(Buttons.B);
            Assert.Equal(0, play.Get<int>("gamestate"));
        }
    }

    [Fact]
    public void TrialShowsTheTrialScreenForLevelsAboveThree()
    {
        using (Play play = Play.AtLevelSelect())
        {
            play.Set("gameData", new Game1.GameData { L1 = 5, L2 = 5, L3 = 5 });
            // Level 4 at (3, 0), with levels 1 to 3 timed, shows the trial screen instead of
            // starting, because this test does not use FullVersion; B hides that screen, Y shows
            // it again, and level 3 still starts.
            play.Set("levelselection", new Vector2(3, 0));
            play.Press(Keys.Enter);
            Assert.True(play.Get<bool>("showtrial"));
            Assert.Equal(1, play.Get<int>("gamestate"));

            play.Press(Buttons.B);
            Assert.False(play.Get<bool>("showtrial"));
            play.Press(Buttons.Y);
            Assert.True(play.Get<bool>("showtrial"));

            play.Press(Buttons.B);
            play.StartLevel(2, 0);
            Assert.Equal(3, play.Get<int>("level"));
        }
    }
}
