/*
 * Holds the persistent part of the game: a record of best times per level, checks built on that
 * record for which grid cells are unlocked and what a level's best time is, and the storage flow
 * that saves or loads the record as XML. A save or load begins by showing the storage device
 * selector with a string state. FindStorageDevice receives the chosen device and uses that string
 * to pick SaveGame or LoadGame, and each of those clears operationPending when it finishes. The
 * operationPending flag and Guide.IsVisible gate new requests, so none starts while the guide is
 * showing or another request is marked pending. The file also has a per-frame opacity fade and a
 * purchase-privilege check.
 */
using System;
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
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Stores one best time per level, L1 for level 1 through L20 for level 20, where 0 means
        /// no time has been recorded. checkunlocked and checkbesttime read this struct, cleardata
        /// zeroes it, and XmlSerializer writes and reads the whole struct as the save file, so
        /// renaming a field changes the file format.
        /// </summary>
        public struct GameData{
            public decimal L1, L2, L3, L4, L5, L6, L7, L8, L9, L10,
            L11, L12, L13, L14, L15, L16, L17, L18, L19, L20;
            public bool training;
        }


        /// <summary>
        /// Finishes a level: it scores the elapsed realtime, truncated to int, for the current
        /// level, then moves to end state 3 with menu option 1 and plays the crowd cue. It then
        /// writes the record straight to the device already chosen, but only if no guide or other
        /// storage operation is active. It does not open the selector, so when no device has been
        /// chosen, SaveGame writes nothing.
        /// </summary>
        public void endlevel(){
            currentscore = checklevel1.checkscore((int)realtime, this.level);
            endgamestate = 3;
            menuoptions = 1;
            soundBank.PlayCue("crowdright");
            if (!Guide.IsVisible && !operationPending)
            {
                operationPending = true;
                SaveGame(storageDevice2);
            }

        }

        /// <summary>
        /// Uses the same grid layout as Calc.checklevel; a cell is unlocked when the level before
        /// it has a nonzero best time. For example, X = 0 and Y = 1 is level 6, and the check reads
        /// L5.
        /// </summary>
        public bool checkunlocked(float X, float Y) {
            decimal checktime = 0;
            bool returned = false;
            if (Y == 0)
            {
                // Cell (0, 0) is given a fixed nonzero value, so level 1 is always open.
                if (X == 0) {checktime = 1;}
                else if (X == 1) {checktime = gameData.L1;}
                else if (X == 2) {checktime = gameData.L2;}
                else if (X == 3) { checktime = gameData.L3; }
                else if (X == 4) { checktime = gameData.L4; }
            }
            else if (Y == 1)
            {
                if (X == 0) { checktime = gameData.L5; }
                else if (X == 1) { checktime = gameData.L6; }
                else if (X == 2) { checktime = gameData.L7; }
                else if (X == 3) { checktime = gameData.L8; }
                else if (X == 4) { checktime = gameData.L9; }
            }
            else if (Y == 2)
            {
                if (X == 0) { checktime = gameData.L10; }
                else if (X == 1) { checktime = gameData.L11; }
                else if (X == 2) { checktime = gameData.L12; }
                else if (X == 3) { checktime = gameData.L13; }
                else if (X == 4) { checktime = gameData.L14; }
            }
            else if (Y == 3)
            {
                if (X == 0) { checktime = gameData.L15; }
                else if (X == 1) { checktime = gameData.L16; }
                else if (X == 2) { checktime = gameData.L17; }
                else if (X == 3) { checktime = gameData.L18; }
                else if (X == 4) { checktime = gameData.L19; }
            }
            // Any cell off the five-by-four grid keeps checktime at 0 and so reads as locked.
            if (checktime == 0) { returned = false; }
            else { returned = true; }
            return returned;

        }

        /// <summary>
        /// Returns the stored best time for levels 1 to 20, or 0 for any other level; a 0 for a
        /// valid level means no time has been recorded.
        /// </summary>
        public decimal checkbesttime(int level) {
            decimal checktime = 0;
            if (level == 1) { checktime = gameData.L1; }
            else if (level == 2) { checktime = gameData.L2; }
            else if (level == 3) { checktime = gameData.L3; }
            else if (level == 4) { checktime = gameData.L4; }
            else if (level == 5) { checktime = gameData.L5; }
            else if (level == 6) { checktime = gameData.L6; }
            else if (level == 7) { checktime = gameData.L7; }
            else if (level == 8) { checktime = gameData.L8; }
            else if (level == 9) { checktime = gameData.L9; }
            else if (level == 10) { checktime = gameData.L10; }
            else if (level == 11) { checktime = gameData.L11; }
            else if (level == 12) { checktime = gameData.L12; }
            else if (level == 13) { checktime = gameData.L13; }
            else if (level == 14) { checktime = gameData.L14; }
            else if (level == 15) { checktime = gameData.L15; }
            else if (level == 16) { checktime = gameData.L16; }
            else if (level == 17) { checktime = gameData.L17; }
            else if (level == 18) { checktime = gameData.L18; }
            else if (level == 19) { checktime = gameData.L19; }
            else if (level == 20) { checktime = gameData.L20; }

            return checktime;
        }


        /// <summary>
        /// Callback for the storage device selector. The device is read from the selector result
        /// only while deviceselected is false; after that, the device stored earlier is reused. The
        /// AsyncState string passed to BeginShowStorageDeviceSelector picks the operation.
        /// </summary>
        void FindStorageDevice(IAsyncResult result)
        {
            if (!deviceselected)
            {
                StorageDevice device;

                // Get the selected storage device and store it
                device = Guide.EndShowStorageDeviceSelector(result);
                deviceselected = device != null;

                // Update respective selectedStorageDevice here
                storageDevice2 = device;
            }

            // Check if a valid device was selected
            if (storageDevice2 != null)
            {
                // Stays set until SaveGame or LoadGame clears it at the end of its run.
                operationPending = true;

                // commence saving or loading
                if ((string)result.AsyncState == "saveRequest")
                    SaveGame(storageDevice2);

                else if ((string)result.AsyncState == "loadRequest")
                    LoadGame(storageDevice2);
            }
            else operationPending = false;
        }

        /// <summary>
        /// Writes gameData as XML to save0001.sav in the "chopsticks" container; FileMode.Create
        /// replaces any earlier save. Nothing is written in trial mode or when the device is null
        /// or disconnected, but operationPending is cleared in every case.
        /// </summary>
        private void SaveGame(StorageDevice storageDevice)
        {
            if (storageDevice != null && !Guide.IsTrialMode && storageDevice.IsConnected )
            {
                StorageContainer container = storageDevice.OpenContainer("chopsticks");
                string filename = System.IO.Path.Combine(container.Path, "save0001.sav");
                System.IO.FileStream stream = System.IO.File.Open(filename, System.IO.FileMode.Create);

                System.Xml.Serialization.XmlSerializer serializer = new
                System.Xml.Serialization.XmlSerializer(typeof(GameData));

                        // Serialize the data into a document and close the file stream once complete
                        serializer.Serialize(stream, gameData);
                stream.Close();
                container.Dispose();
            }
            operationPending = false;
        }

        /// <summary>
        /// Reads gameData back from the file that SaveGame writes. The device is not checked for
        /// null here; FindStorageDevice calls this method only when its device is non-null.
        /// </summary>
        private void LoadGame(StorageDevice storageDevice)
        {
            if (!Guide.IsTrialMode && storageDevice.IsConnected)
            {
                 StorageContainer container = storageDevice.OpenContainer("chopsticks");

                 string filename = System.IO.Path.Combine(container.Path, "save0001.sav");

                 if (System.IO.File.Exists(filename))
                 {

                     System.IO.FileStream stream = System.IO.File.Open(filename, System.IO.FileMode.Open);
                     System.Xml.Serialization.XmlSerializer serializer = new
                     System.Xml.Serialization.XmlSerializer(typeof(GameData));
                     // Deserialize reports malformed XML as an InvalidOperationException, which
                     // falls back to an empty record; the finally block closes the stream on both
                     // paths.
                     try
                     {
                         gameData = (GameData)serializer.Deserialize(stream);
                     }
                     catch (InvalidOperationException)
                     {
                         // a save that can't be read counts as none
                         cleardata();
                     }
                     finally
                     {
                         stream.Close();
                     }
                 }
                 else
                 {
                     // When no save file exists yet, the record starts with every best time at 0.
                     cleardata();
                 }
                container.Dispose();
            }
            operationPending = false;
        }

        /// <summary>
        /// Zeroes all twenty best times, which locks every cell except (0, 0), and then tries to
        /// save the empty record, opening the selector first if no device has been chosen. When
        /// this is reached from LoadGame, FindStorageDevice has already set operationPending, so
        /// only the reset happens and nothing is saved here.
        /// </summary>
        private void cleardata()
        {
            gameData.L1 = 0;
            gameData.L2 = 0;
            gameData.L3 = 0;
            gameData.L4 = 0;
            gameData.L5 = 0;
            gameData.L6 = 0;
            gameData.L7 = 0;
            gameData.L8 = 0;
            gameData.L9 = 0;
            gameData.L10 = 0;
            gameData.L11 = 0;
            gameData.L12 = 0;
            gameData.L13 = 0;
            gameData.L14 = 0;
            gameData.L15 = 0;
            gameData.L16 = 0;
            gameData.L17 = 0;
            gameData.L18 = 0;
            gameData.L19 = 0;
            gameData.L20 = 0;

            if (!Guide.IsVisible && !operationPending)
            {
                operationPending = true;
                if (!deviceselected)
                {
                    Guide.BeginShowStorageDeviceSelector(new AsyncCallback(FindStorageDevice), "saveRequest");
                }
                else
                {
                    SaveGame(storageDevice2);
                }
            }
            operationPending = false;
        }
        /// <summary>
        /// Starts a load by opening the storage device selector with "loadRequest";
        /// FindStorageDevice then runs the load once a device is chosen.
        /// </summary>
        public void loaddata()
        {
            // Load the game
            if (!Guide.IsVisible && !operationPending)
            {
                operationPending = true;
                Guide.BeginShowStorageDeviceSelector(new AsyncCallback(FindStorageDevice), "loadRequest");
            }

            if (!Guide.IsVisible && !operationPending)
            {
                operationPending = true;
                if (!deviceselected)
                {
                    Guide.BeginShowStorageDeviceSelector(new AsyncCallback(FindStorageDevice), "saveRequest");
                }
                else
                {
                    SaveGame(storageDevice2);
                }
            }

        }

        /// <summary>
        /// Called once per step, this moves opacity 3 toward full while fadingIn, then 3 toward
        /// zero while fadingOut; starting from 0, 85 steps reach exactly 255.
        /// </summary>
        public void fade()
        {
            if (fadingIn)
            {
                if (opacity < 255)
                {
                    opacity = (byte)(opacity + 3);
                }
                else
                {
                    fadingIn = false;
                }
            }
            // A fade out waits until any fade in has finished.
            if (fadingOut && !fadingIn)
            {
                if (opacity > 0)
                {
                    opacity = (byte)(opacity - 3);
                }
                else
                {
                    fadingOut = false;
                }
            }
        }

        /// <summary>
        /// Returns true only when a gamer is signed in at that controller index and the account's
        /// privileges allow buying content.
        /// </summary>
        public static bool CanPlayerBuyGame(PlayerIndex player)
        {
            // Find out what the player is signed in as
            SignedInGamer GamerInGame = Gamer.SignedInGamers[player];

            // Check the allowed privileges of the player they're signed in as
            if (GamerInGame != null && GamerInGame.Privileges.AllowPurchaseContent == true)
            {
                // Allow access to the shop - the player can use the 
                // Marketplace.
                return true;
            }
            else
            {
                // Can't access the market place because the user isn't in 
                // the right role on the service.
                return false;
            }
        }
        
        


    }
}
