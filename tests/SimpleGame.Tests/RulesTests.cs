/*
 * Checks the level numbering, target times and grades in Calc and level, and the unlock and
 * best-time lookups on the game, against tables of expected values for all 20 levels.
 */
using SimpleGame;
using Xunit;

public class RulesTests
{
    [Fact]
    public void ChecklevelNumbersTheGridRowByRowAndNothingOutsideIt()
    {
        Calc calc = new Calc();
        for (int y = 0; y < 4; y++)
            for (int x = 0; x < 5; x++)
                Assert.Equal(y * 5 + x + 1, calc.checklevel(x, y));
        Assert.Equal(0, calc.checklevel(5, 0));
        Assert.Equal(0, calc.checklevel(0, 4));
        Assert.Equal(0, calc.checklevel(-1, 0));
    }

    [Fact]
    public void ChecktargettimeGivesEachLevelItsTarget()
    {
        // Each target here equals the first grade limit of the same level in the next test.
        int[] targets = { 7, 8, 5, 8, 13, 10, 11, 18, 15, 45, 24, 7, 12, 21, 21, 7, 25, 15, 60, 60 };
        Calc calc = new Calc();
        for (int level = 1; level <= 20; level++)
            Assert.Equal(targets[level - 1], calc.checktargettime(level));
        Assert.Equal(0, calc.checktargettime(21));
    }

    [Fact]
    public void CheckscoreGradesEachLevelOnBothSidesOfItsLimits()
    {
        int[,] limits = { { 7, 15 }, { 8, 16 }, { 5, 10 }, { 8, 12 }, { 13, 20 }, { 10, 18 }, { 11, 19 }, { 18, 25 }, { 15, 25 }, { 45, 60 },
                          { 24, 70 }, { 7, 15 }, { 12, 20 }, { 21, 30 }, { 21, 30 }, { 7, 15 }, { 25, 40 }, { 15, 25 }, { 60, 120 }, { 60, 120 } };
        level grades = new level();
        for (int n = 1; n <= 20; n++)
        {
            int a = limits[n - 1, 0], b = limits[n - 1, 1];
            // A score below the first limit grades A, a score from that limit up to one under the
            // second grades B, and the second limit or more grades C. For level 1, 6 gives A, 7
            // and 14 give B, and 15 gives C.
            Assert.Equal("A", grades.checkscore(a - 1, n));
            Assert.Equal("B", grades.checkscore(a, n));
            Assert.Equal("B", grades.checkscore(b - 1, n));
            Assert.Equal("C", grades.checkscore(b, n));
        }
        Assert.Equal("", grades.checkscore(1, 21));
    }

    [Fact]
    public void ALevelIsUnlockedOnceTheOneBeforeIsFinishedAndBestTimesAreKeptPerLevel()
    {
        using (Play play = new Play())
        {
            // checkunlocked takes grid coordinates as floats. (0, 0) is open from the start, and
            // another cell opens once the level before it has a stored time, so L5 opens (0, 1)
            // and L19 opens (4, 3).
            Assert.True((bool)play.Call("checkunlocked", 0f, 0f));
            Assert.False((bool)play.Call("checkunlocked", 1f, 0f));
            play.Set("gameData", new Game1.GameData { L1 = 4.2m, L5 = 9m, L19 = 70m, L20 = 1m });
            Assert.True((bool)play.Call("checkunlocked", 1f, 0f));
            Assert.False((bool)play.Call("checkunlocked", 2f, 0f));
            Assert.True((bool)play.Call("checkunlocked", 0f, 1f));
            Assert.True((bool)play.Call("checkunlocked", 4f, 3f));
            Assert.False((bool)play.Call("checkunlocked", 0f, 4f));

            Assert.Equal(4.2m, (decimal)play.Call("checkbesttime", 1));
            Assert.Equal(9m, (decimal)play.Call("checkbesttime", 5));
            Assert.Equal(1m, (decimal)play.Call("checkbesttime", 20));
            // A level with no stored time reports 0.
            Assert.Equal(0m, (decimal)play.Call("checkbesttime", 2));
        }
    }
}
