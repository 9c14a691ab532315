/*
 * Starts each of the twenty levels of the full game in turn from the level select, checks that
 * none ends during 120 frames without input, and leaves each one through its pause menu.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using SimpleGame;
using Xunit;

public class AllLevelsTests
{
    // Every level of the full game loads its content, settles without input and draws.
    [Fact]
    public void EveryLevelLoadsAndSettles()
    {
        Play.FullVersion(() =>
        {
            using (Play play = Play.AtLevelSelect())
            {
                Game1.GameData data = new Game1.GameData();
                foreach (System.Reflection.FieldInfo field in typeof(Game1.GameData).GetFields())
                    if (field.FieldType == typeof(decimal)) field.SetValueDirect(__makeref(data), 99m);
                play.Set("gameData", data);
                for (int level = 1; level <= 20; level++)
                {
                    // Level n sits at column (n - 1) % 5 and row (n - 1) / 5, so level 7 is at (1,
                    // 1) and level 20 at (4, 3).
                    play.StartLevel((level - 1) % 5, (level - 1) / 5);
                    Assert.Equal(level, play.Get<int>("level"));
                    play.Frames(120);
                    Assert.True(play.Get<int>("endgamestate") == 0, "level " + level + " ended without input");
                    play.Press(Buttons.Start);
                    // Ten frames of Down move the pause menu to option 2, which Enter takes back
                    // to the level select.
                    play.Frames(10, Keys.Down);
                    play.Press(Keys.Enter);
                    Assert.Equal(1, play.Get<int>("gamestate"));
                }
            }
        });
    }
}
