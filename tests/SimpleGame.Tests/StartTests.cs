/*
 * Runs the opening sequence frame by frame and checks three points. At frame 60 the logo is still
 * fading, by frame 460 it is gone with gamestate 0, and by frame 760 the title roll rests in the
 * tray.
 */
using FarseerGames.FarseerPhysics.Dynamics;
using Xunit;

public class StartTests
{
    [Fact]
    public void LogoFadesOutThenTheTitleRollFallsIntoTheTray()
    {
        using (Play play = new Play())
        {
            play.Frames(60);
            Assert.True(play.Get<bool>("showlogo"));
            Assert.True(play.Get<byte>("opacity") > 0);
            Assert.Equal(0, play.Get<Body>("sushiroll1Body").Position.Y);

            play.Frames(400);
            Assert.False(play.Get<bool>("showlogo"));
            Assert.Equal(0, play.Get<int>("gamestate"));

            play.Frames(300);
            Body roll = play.Get<Body>("sushiroll1Body");
            Assert.InRange(roll.Position.Y, 618, 622);
            Assert.InRange(roll.Position.X, 510, 690);
        }
    }
}
