using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using SimpleGame;

// Runs the real Game1 frame by frame: one RunOneFrame starts it (window, content,
// audio), then Update and Draw are called with 60 Hz frames, keys held as given.
sealed class Play : IDisposable
{
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    static readonly List<Keys> keyboard = (List<Keys>)typeof(Keyboard).GetField("_keys", Any).GetValue(null);
    readonly MethodInfo update = typeof(Game1).GetMethod("Update", Any);
    readonly MethodInfo draw = typeof(Game1).GetMethod("Draw", Any);
    TimeSpan total;

    public readonly Game1 Game = new Game1();

    public Play()
    {
        Game.RunOneFrame();
    }

    public void Frames(int count, params Keys[] held)
    {
        keyboard.Clear();
        keyboard.AddRange(held);
        for (int i = 0; i < count; i++)
        {
            total += Game.TargetElapsedTime;
            GameTime time = new GameTime(total, Game.TargetElapsedTime);
            update.Invoke(Game, new object[] { time });
            draw.Invoke(Game, new object[] { time });
        }
        keyboard.Clear();
    }

    public T Get<T>(string name)
    {
        return (T)typeof(Game1).GetField(name, Any).GetValue(Game);
    }

    public void Dispose()
    {
        Game.Dispose();
    }
}
