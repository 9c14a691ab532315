using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using FarseerGames.FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using SimpleGame;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the real Game1 frame by frame: one RunOneFrame starts it (window, content,
// audio), then Update and Draw are called with 60 Hz frames, keys held as given.
// Pad buttons come from an SDL virtual game controller that MonoGame reads as pad one.
// Saved games go to a home folder of the test run's own.
sealed class Play : IDisposable
{
    /// <summary>
    /// Reaches Game1's non-public members, such as the protected Update and Draw and the fields the
    /// tests read.
    /// </summary>
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    const string Sdl = "libSDL2-2.0.so.0";
    /// <summary>
    /// Index i is virtual button i in SDL's controller order. Reordering this table changes which
    /// Buttons value each index sets.
    /// </summary>
    static readonly Buttons[] sdlButtons = { Buttons.A, Buttons.B, Buttons.X, Buttons.Y, Buttons.Back, Buttons.BigButton, Buttons.Start, Buttons.LeftStick, Buttons.RightStick, Buttons.LeftShoulder, Buttons.RightShoulder };
    public static readonly string SaveFile;
    readonly MethodInfo update = typeof(Game1).GetMethod("Update", Any);
    readonly MethodInfo draw = typeof(Game1).GetMethod("Draw", Any);
    readonly IntPtr pad;
    /// <summary>
    /// Game time summed over every frame this Play has run.
    /// </summary>
    TimeSpan total;

    public readonly Game1 Game = new Game1();

    static Play()
    {
        // Set in the static constructor, before any Game1 exists, so the game's save path resolves
        // under this folder.
        string home = Directory.CreateTempSubdirectory("chopsticks-home").FullName;
        Environment.SetEnvironmentVariable("HOME", home);
        SaveFile = Path.Combine(home, "SavedGames", "chopsticks", "save0001.sav");
    }

    public Play()
    {
        Game.RunOneFrame();
        // Type 1 is a game controller, with six axes, one button per table entry and no hats.
        int device = SDL_JoystickAttachVirtual(1, 6, sdlButtons.Length, 0);
        // Registers the new device with GamePad by hand instead of waiting for SDL to report it.
        typeof(GamePad).GetMethod("AddDevice", Any).Invoke(null, new object[] { device });
        pad = SDL_JoystickOpen(device);
    }

    // The store stand-in answers unpaid; a test that needs the full game buys it for its own run.
    public static void FullVersion(Action test)
    {
        // Restored in finally so a failing test leaves the trial on for the tests after it.
        Guide.IsTrialMode = false;
        try
        {
            test();
        }
        finally
        {
            Guide.IsTrialMode = true;
        }
    }

    // From the start: past the logo to the title, then Enter to the level select.
    public static Play AtLevelSelect()
    {
        Play play = new Play();
        // After 460 frames the logo is gone and the title is up.
        play.Frames(460);
        play.Press(Keys.Enter);
        return play;
    }

    // From the level select: the level at the selector, past its instruction card.
    public void StartLevel(int x, int y)
    {
        Set("levelselection", new Vector2(x, y));
        // The first Enter starts the level at its card, and the second closes the card.
        Press(Keys.Enter);
        Press(Keys.Enter);
    }

    // Level 1: the roll dropped over the tray falls into it, which finishes the level.
    public void DropRollIntoTheTray()
    {
        // The point is above level 1's tray. 240 frames give the roll four seconds to land and be
        // counted.
        Get<Body>("sushiroll1Body").Position = new Vector2(1050, 450);
        Frames(240);
    }

    public void Frames(int count, params Keys[] held)
    {
        // Update reads held keys from this private list, so filling it presses them. It is emptied
        // afterwards so no key stays down.
        List<Keys> keyboard = (List<Keys>)typeof(Keyboard).GetField("_keys", Any).GetValue(null);
        keyboard.Clear();
        keyboard.AddRange(held);
        for (int i = 0; i < count; i++)
        {
            // Each frame advances by TargetElapsedTime, so the game sees steady frame times
            // whatever the wall clock does.
            total += Game.TargetElapsedTime;
            GameTime time = new GameTime(total, Game.TargetElapsedTime);
            update.Invoke(Game, new object[] { time });
            draw.Invoke(Game, new object[] { time });
        }
        keyboard.Clear();
    }

    // Holds a key down for five frames, as a key press lasts, then lets it go.
    public void Press(Keys key)
    {
        Frames(5, key);
        // The release frame lets the game see the key go up, so the next press counts as a new
        // one.
        Frames(1);
    }

    // Holds the pad buttons down for one frame, then lets them go for another.
    public void Press(Buttons buttons)
    {
        SetPad(buttons);
        Frames(1);
        SetPad(0);
        Frames(1);
    }

    void SetPad(Buttons buttons)
    {
        // A button is down exactly when its flag is set in buttons, and SDL_JoystickUpdate
        // publishes the new state at once.
        for (int i = 0; i < sdlButtons.Length; i++)
            SDL_JoystickSetVirtualButton(pad, i, (byte)((buttons & sdlButtons[i]) != 0 ? 1 : 0));
        SDL_JoystickUpdate();
    }

    public T Get<T>(string name)
    {
        return (T)typeof(Game1).GetField(name, Any).GetValue(Game);
    }

    public void Set(string name, object value)
    {
        typeof(Game1).GetField(name, Any).SetValue(Game, value);
    }

    public object Call(string name, params object[] arguments)
    {
        return typeof(Game1).GetMethod(name, Any).Invoke(Game, arguments);
    }

    public void Dispose()
    {
        Game.Dispose();
        SDL_JoystickClose(pad);
        // Disposing the game shuts OpenAL down; let the next game start it again.
        FieldInfo audio = typeof(SoundEffect).GetField("_systemState", Any);
        audio.SetValue(null, Enum.ToObject(audio.FieldType, 0));
    }

    [DllImport(Sdl)] static extern int SDL_JoystickAttachVirtual(int type, int axes, int buttons, int hats);
    [DllImport(Sdl)] static extern IntPtr SDL_JoystickOpen(int device);
    [DllImport(Sdl)] static extern void SDL_JoystickClose(IntPtr joystick);
    [DllImport(Sdl)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
    [DllImport(Sdl)] static extern void SDL_JoystickUpdate();
}
