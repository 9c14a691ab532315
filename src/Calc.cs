/*
 * Supplies game-wide lookups: a static loader that builds the XACT audio engine and banks and
 * hands back the music cue, a mapping from a grid cell to a level number, and a fixed table of
 * target times per level. The level number that checklevel produces is the key that
 * checktargettime takes, so the two are used in that order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace SimpleGame 
{ 
    class Calc
    {
        /// <summary>
        /// //////////load bits of data once
        /// </summary>
        public static Cue loadshitonce()
        {
            // Load the sounds //
            AudioEngine audioEngine = new AudioEngine(@"Content\Audio\chopsticks.xgs");
            // The wave bank and sound bank are both registered with the same engine, and the cue
            // is then looked up by name in the sound bank; only the cue is returned.
            WaveBank waveBank = new WaveBank(audioEngine, @"Content\Audio\Wave Bank.xwb");
            SoundBank soundBank = new SoundBank(audioEngine, @"Content\Audio\Sound Bank.xsb");
            Cue music = soundBank.GetCue("music");
            return music;
        }

        /// <summary>
        /// Maps a cell of a grid five cells wide and four high to the level number Y*5 + X + 1; for
        /// example, X = 2 and Y = 1 gives 8.
        /// </summary>
        public int checklevel(float X, float Y)
        {
            int level = 0;
            // Coordinates are compared exactly as floats, so an X outside 0..4, a Y outside 0..3,
            // or any fractional value leaves level at 0.
            if (Y == 0)
            {
                if (X == 0) { level = 1; }
                else if (X == 1) { level = 2; }
                else if (X == 2) { level = 3; }
                else if (X == 3) { level = 4; }
                else if (X == 4) { level = 5; }
            }
            else if (Y == 1)
            {
                if (X == 0) { level = 6; }
                else if (X == 1) { level = 7; }
                else if (X == 2) { level = 8; }
                else if (X == 3) { level = 9; }
                else if (X == 4) { level = 10; }
            }
            else if (Y == 2)
            {
                if (X == 0) { level = 11; }
                else if (X == 1) { level = 12; }
                else if (X == 2) { level = 13; }
                else if (X == 3) { level = 14; }
                else if (X == 4) { level = 15; }
            }
            else if (Y == 3)
            {
                if (X == 0) { level = 16; }
                else if (X == 1) { level = 17; }
                else if (X == 2) { level = 18; }
                else if (X == 3) { level = 19; }
                else if (X == 4) { level = 20; }
            }
            return level;
        }

        /// <summary>
        /// Returns the target time for levels 1 to 20 from a fixed table; for example, level 10
        /// gives 45.
        /// </summary>
        public int checktargettime(int level)
        {
            int targettime = 0;

            // Any other level gives 0, including the 0 that checklevel returns for an off-grid
            // cell.
            if (level == 1) { targettime = 7; }
            else if (level == 2) { targettime = 8; }
            else if (level == 3) { targettime = 5; }
            else if (level == 4) { targettime = 8; }
            else if (level == 5) { targettime = 13; }
            else if (level == 6) { targettime = 10; }
            else if (level == 7) { targettime = 11; }
            else if (level == 8) { targettime = 18; }
            else if (level == 9) { targettime = 15; }
            else if (level == 10) { targettime = 45; }
            else if (level == 11) { targettime = 24; }
            else if (level == 12) { targettime = 7; }
            else if (level == 13) { targettime = 12; }
            else if (level == 14) { targettime = 21; }
            else if (level == 15) { targettime = 21; }
            else if (level == 16) { targettime = 7; }
            else if (level == 17) { targettime = 25; }
            else if (level == 18) { targettime = 15; }
            else if (level == 19) { targettime = 60; }
            else if (level == 20) { targettime = 60; }

            return targettime;
        }






    }

}
