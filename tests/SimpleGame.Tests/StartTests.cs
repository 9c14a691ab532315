using Microsoft.Xna.Framework.Input;
using Xunit;

public class StartTests
{
    [Fact]
    public void LogoFadesThenTitleShows()
    {
        using (Play play = new Play())
        {
            play.Frames(60);
            Assert.True(play.Get<bool>("showlogo"));
            play.Frames(400);
            Assert.False(play.Get<bool>("showlogo"));
            Assert.Equal(0, play.Get<int>("gamestate"));
        }
    }
}
