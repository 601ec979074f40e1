using DecksAndDungeons.Utils;
using GalvoVio;
using Microsoft.Xna.Framework.Input;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.DungeonTiles;
using GalvoVio.Input;
using TRC_Helper;

namespace DecksAndDungeons
{
    /// <summary>
    /// Shared tuning values and runtime flags, all static and read or written from across the game.
    /// </summary>
    internal class GameFlags
    {
        internal static int BuyLandThreshold = 30; // could technically be 0 if you can afford a deck, but raised to better guide 
                                                   // new players into which dungeons were worth exploring. First try was +2, level was too low. Second try at 30;
        internal static GalvoVio.Lerp.SinLerper sinlerp = new GalvoVio.Lerp.SinLerper();

        /// <summary>
        /// Upper bound on monster level. It has the same value as MaxCardlevel but is kept
        /// separate.
        /// </summary>
        internal static int TopMonsterLevel = 99; 

        //this is the alpha that all wider than 16:9 aspect rato screens will have the unused vertical space cut out, rendered with this alpha, to spotlight the actual render space.
        //1.0 would be sill readable, 0.2f projects a further spotlight on the game play area
        internal static float DrakestDungeonAlpha = 0.2f;        

        //time before we go into a timeout if its local and can't communicate with the server for some reason
        internal static float LocalServerTimeOut = 30.0f; //secs

        // On windows this allows the user to play the game if there is no ipad attatched and all that it is needed is the mouse
        // enable this to debug the ipad gameplay easily without wasting time switching back and forth between projects + devices
        internal static bool VirtualMouseEnabled = false;


        //if the town is shown with the family over it during the intro animations
        internal static bool TownIntroWithFamily = false;

        // number of turns played in a dungeon. Includes all sorts of different conditions and resets to zero accordingly.
        internal static int TurnNumber = 0; 


        // whether the premium nights is on or off
        internal static bool IsPremiumNight = false;

        //Setting for devices with notch
        internal static bool HasNotch = false;
        /// <summary>
        /// Only matters when HasNotch is true. IsNotchRight picks the side the width is taken from.
        /// </summary>
        internal static float NotchWidth = 45.0f;
        internal static bool IsNotchRight = true;

        //the zoom level when we should start the premium night flash as an indicator of goodness
        internal static float PixelZoom = 3.0f;

        /// <summary>
        /// Hold tolerance in seconds, compared against the same DeltaTime seconds units the game
        /// uses.
        /// </summary>
        internal static float HoldTimeTollerance = 0.5f;

        internal static int MaxCardlevel = 99;



        // pacing pause between two events to wait 1 seco
        internal static float PacingPause;

        /// <summary>
        /// Cleared at the start of each Update by UpdateEveryFrameVGame.
        /// </summary>
        internal static bool InfoRenderedThisFrame;


        // GETS the Selected controller type
        internal static ControllerType GetSelectedControllerType()
        {
            // Always reports the controller at index 0.
            return ControllerInfo.GetControllerType(0);
        }

        // which dungeon  the player has most recently selected to enter
        internal static DungeonName SelectedDungeon;

        /// <summary>
        /// Count acts as the "no next dungeon" value. Anything equal to Count does not name a real
        /// dungeon.
        /// </summary>
        internal static DungeonName NextDungeon = DungeonName.Count;

        // for while gard boss is being played.
        internal static bool ScrubAllMonsterPens = false;

        /// <summary>
        /// Upper bound on the reputation that can be reached starting from zero.
        /// </summary>
        internal static int MaxRepFromZero = 29;


        internal static float TargetRotation;

        internal static int HomeSizeY = 48;
        internal static int HomeSizeX = 36;

        internal static bool ForcedForest;// For advanced fluencers

        #region pc extra custom debug stuff
        internal static bool FlipPremiumNight; //debug
        #region Controller
        //mouse or controller
        internal static bool IsUsingMouse;
        internal static bool IsUsingController;
        internal static bool LastButtonPressWasWithKeyboard;
        #endregion
        #endregion

        internal static bool IsConsoleVersion = false;

        /// <summary>
        /// Written each Update with the real frame seconds. It is not zeroed when the alert overlay
        /// pauses the local DeltaTime.
        /// </summary>
        internal static float RefDeltaTime = 0.0f;

        #region Text Rendering Content
        internal static float GetTextBubbleSize(bool SCALEDOW = false)
        {
            if (DebugFlags.IsPremiumPCVersion)
            {
                // The premium PC build uses half the base bubble size (3 / 1.5 = 2) and ignores
                // SCALEDOW.
                return (3.0F / 1.5F);
            }
            else
            {
                if (SCALEDOW)
                {
                    // Scales the base size of 3 by the ultra-wide downward multiplier. For
                    // example, a multiplier of 0.8 gives 2.4.
                    return (3.0f * GalvoVio.Galvovio.UltraWideSreenDownardsMultiplier);
                }

                return 3.0f;
            }
        }
        #endregion

        internal static bool NoStrobe = false;

        internal static bool GamePaused = false;

        /// <summary>
        /// Minimum number of cards a deck may hold.
        /// </summary>
        internal static int MinDeckSize = 12;

        #region Gamepad
        internal static ControllerButton GetCorrectButtonFace(DecksAndDungeons.PlayerDir.ButtonPressed btn)
        {
            // Default is A, which is also the result for any ButtonPressed value other than
            // Confirm or Back.
            ControllerButton override_button = ControllerButton.A;
            switch (btn)
            {
                case PlayerDir.ButtonPressed.Confirm:
                    // With SwapABButtons set, Confirm maps to B and Back maps to A, so the prompt
                    // shows the face the player actually presses.
                    if (FlagSettings.SwapABButtons)
                    {
                        override_button = ControllerButton.B;
                    }
                    else
                    {
                        override_button = ControllerButton.A;
                    }
                    break;
                case PlayerDir.ButtonPressed.Back:
                    if (FlagSettings.SwapABButtons)
                    {
                        override_button = ControllerButton.A;
                    }
                    else
                    {
                        override_button = ControllerButton.B;
                    }
                    break;
            }
            return override_button;
        }

        #endregion
    }
}
