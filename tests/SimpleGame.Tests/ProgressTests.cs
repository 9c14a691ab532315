/*
 * Checks how level times pass between the game and its XML save file, driving each scenario
 * through Play. Inside Play.FullVersion progress is loaded and saved, while in trial mode the file
 * is neither read nor written until the game is bought mid-session. A truncated save must load as
 * an empty GameData.
 */
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using SimpleGame;
using Xunit;

public class ProgressTests
{
    [Fact]
    public void XThenAClearsAllProgressAndSavesIt()
    {
        // The save holds nonzero L1 and L7 so a cleared file can be told apart from an untouched
        // one.
        MenuTests.WriteSave(new Game1.GameData { L1 = 6.5m, L7 = 20m });
        Play.FullVersion(() =>
        {
            using (Play play = Play.AtLevelSelect())
            {
                Assert.Equal(20m, play.Get<Game1.GameData>("gameData").L7);
                play.Press(Buttons.X);
                Assert.True(play.Get<bool>("clearscreen"));
                // Confirming with A must reset gameData to a default GameData and rewrite the
                // file, so L1 and L7 both appear as 0 in the XML.
                play.Press(Buttons.A);
                Assert.False(play.Get<bool>("clearscreen"));
                Assert.Equal(new Game1.GameData(), play.Get<Game1.GameData>("gameData"));
                string saved = File.ReadAllText(Play.SaveFile);
                Assert.Contains("<L1>0</L1>", saved);
                Assert.Contains("<L7>0</L7>", saved);
            }
        });
    }

    [Fact]
    public void TrialNeitherLoadsNorSavesProgress()
    {
        MenuTests.WriteSave(new Game1.GameData { L1 = 6.5m });
        using (Play play = Play.AtLevelSelect())
        {
            // In trial mode the stored 6.5 is ignored. After finishing level (0, 0) the new time
            // stays in memory while the file still shows 6.5.
            Assert.Equal(0m, play.Get<Game1.GameData>("gameData").L1);
            play.StartLevel(0, 0);
            play.DropRollIntoTheTray();
            Assert.Equal(3, play.Get<int>("endgamestate"));
            Assert.True(play.Get<Game1.GameData>("gameData").L1 > 0);
            Assert.Contains("<L1>6.5</L1>", File.ReadAllText(Play.SaveFile));
        }
    }

    [Fact]
    public void AfterTheTrialIsBoughtTheNextFinishIsSaved()
    {
        if (File.Exists(Play.SaveFile)) File.Delete(Play.SaveFile);
        using (Play play = Play.AtLevelSelect())
        {
            play.StartLevel(0, 0);
            play.DropRollIntoTheTray();
            Assert.False(File.Exists(Play.SaveFile));
            Play.FullVersion(() =>
            {
                // Under FullVersion, the same session uses keyboard input to play the level again.
                // Reaching endgamestate 3, the value these tests expect once the roll lands, must
                // now write the current L1 to the file.
                play.Frames(10, Keys.Up);
                play.Press(Keys.Enter);
                play.Press(Keys.Enter);
                play.DropRollIntoTheTray();
                Assert.Equal(3, play.Get<int>("endgamestate"));
                Assert.Contains("<L1>" + play.Get<Game1.GameData>("gameData").L1 + "</L1>", File.ReadAllText(Play.SaveFile));
            });
        }
    }

    [Fact]
    public void ACorruptSaveLoadsAsNoProgressAndTheNextFinishSavesOverIt()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Play.SaveFile));
        File.WriteAllText(Play.SaveFile, "<GameData><L1>6.5");
        Play.FullVersion(() =>
        {
            using (Play play = Play.AtLevelSelect())
            {
                Assert.Equal(1, play.Get<int>("gamestate"));
                Assert.Equal(new Game1.GameData(), play.Get<Game1.GameData>("gameData"));
                play.StartLevel(0, 0);
                play.DropRollIntoTheTray();
                Assert.Contains("<L1>" + play.Get<Game1.GameData>("gameData").L1 + "</L1>", File.ReadAllText(Play.SaveFile));
            }
        });
    }
}
