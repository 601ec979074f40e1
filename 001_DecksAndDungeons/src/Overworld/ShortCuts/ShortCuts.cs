/*
 * Builds and runs the overworld's set of shortcut buttons leading to deck management, dungeon or
 * night play, settings, the store and monster fusion, and slides the whole set off screen whenever
 * the overworld leaves its main view. ShortCutManager creates five ShortCutButton instances, one
 * per ShortCutType value 0 to 4, with a DungeonSelect slot becoming Night at night. It lays them
 * out as a bottom row on the premium PC build and as a right-hand column otherwise. Each frame it
 * moves a controller selection, swaps the dungeon button between its day and night forms, and asks
 * each button whether it was activated; an activation sets the next game state and starts a screen
 * fade. Hover is a per-frame flag: UpdateShortCutButton or the manager's controller selection sets
 * MouseOver, and DrawShortCutButton clears it after drawing, so the update must run before the
 * draw each frame.
 */
using System;

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

using GalvoVio;
using Input = GalvoVio.Input;

using DecksAndDungeons;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers;

using GalvoVio.Input;
using GalvoVio.Localization;
using GalvoVio.Buttons;
using DecksAndDungeons.Overworld;

namespace DecksAndDungeons.Overworld.ShortCuts
{
    class ShortCutManager
    {
      
        /// <summary>
        /// Array index doubles as the controller selection index; slot 3 is set to null on the
        /// premium PC build and is jumped over by controller navigation.
        /// </summary>
        ShortCutButton[] shortcutbuttons;
        /// <summary>
        /// Set once a shortcut that exits (deck management, dungeon select or settings) has started
        /// its transition; it stops any other shortcut from triggering and makes every later update
        /// clear the player's input.
        /// </summary>
        bool Exiting;

        /// <summary>
        /// Slide amount for the whole set: 0 keeps the buttons in place and 1 shifts them 1024
        /// pixels right when drawn; buttons only accept input while its value is exactly 0.
        /// </summary>
        LerpHandler_Float MasterLerper;
        

        /// <summary>
        /// Static copies of the positions of slot 0 and slot 3; StoreButtonLocation is only written
        /// when slot 3 exists, so on the premium PC build it keeps whatever value it already had.
        /// </summary>
        internal static Vector2 CampaignButtonLocation, StoreButtonLocation;

        bool IsNight;


        /// <summary>
        /// Turns the held card-cycle buttons into repeated left or right steps for the controller
        /// selection.
        /// </summary>
        ButtonRepeater repeater;
        /// <summary>
        /// Index into shortcutbuttons of the controller-highlighted button, starting at slot 0.
        /// </summary>
        int ControllerSelectedSHortcut;

        public ShortCutManager(Player player)
        {
            ControllerSelectedSHortcut = 0;
            repeater = new ButtonRepeater();
            // Horizontal spacing between buttons in the premium PC bottom row.
            float XMinus = 100f;

            MasterLerper = new LerpHandler_Float();

            float Gap = 120f;

            if (DebugFlags.IsPremiumPCVersion)
            {
                Gap = 79.9992f;

            }

            
            // Slot s starts as the ShortCutType whose value is s, but a DungeonSelect slot becomes
            // Night when IsNightTime reports night at construction.
            shortcutbuttons = new ShortCutButton[5];
            for (int s = 0; s < shortcutbuttons.Length; s++)
            {
                ShortCutType atype = (ShortCutType)s;
               
                bool np;
                if (atype == ShortCutType.DungeonSelect && player.stats.IsNightTime(true, out np))
                {
                    atype = ShortCutType.Night;
                }
                

                shortcutbuttons[s] = new ShortCutButton(atype);


                if (DebugFlags.IsPremiumPCVersion)
                {
                    Gap = 80f * shortcutbuttons[s].ButtonFrame.scale;

                    // Slot 3 is removed below on this build, so Correction pulls slot 4 back one
                    // place to close the gap in the row.
                    int Correction = s;
                    if (s > 3)
                    {
                        Correction -= 1;
                    }

                    shortcutbuttons[s].Location = new Vector2(1000f, 100f + Correction * Gap);
                    shortcutbuttons[s].IsAtScreenBottom = true;
                    // With XMinus at 100, X is 512 + 100 × Correction − 150, which puts slots 0,
                    // 1, 2 and 4 at 362, 462, 562 and 662, all at Y 700.
                    shortcutbuttons[s].Location = new Vector2(512f + XMinus * Correction, 700f);
                    shortcutbuttons[s].Location.X -= XMinus * 1.5f;

                    // Slot 3 does not exist on this build; the update and draw loops skip null
                    // entries.
                    if (s == 3)
                    {
                        shortcutbuttons[s] = null;
                    }
                }
                else
                {
                    // Other builds use a column at X 950 that runs down from Y 100 in 120-pixel
                    // steps, putting slots 0 to 4 at Y 100, 220, 340, 460 and 580.
                    shortcutbuttons[s].Location = new Vector2(950f, 100f + s * Gap);
                }



                if (shortcutbuttons[s] != null)
                {
                    // A Gap above -1 becomes the button's hit-box height in UpdateShortCutButton,
                    // although the premium PC build replaces that height there.
                    shortcutbuttons[s].Gap = 120f;
                }


               
            }

            Exiting = false;
            CampaignButtonLocation = shortcutbuttons[0].Location;

            if (shortcutbuttons[3] != null)
            {
                StoreButtonLocation = shortcutbuttons[3].Location;
            }

            // The red dot on slot 3 appears at start when the QuantFrex check-in is ready (this
            // check is skipped on the Apple demo build) or when the advert check-in for the
            // current time has not been claimed.
            if (DebugFlags.IsPremiumPCVersion == false)
            {
                bool IsReady = false;
                if (DebugFlags.IsAppleDemoVersion == false)
                {
                    player.stats.QuantFrex.GetTimeUntilNextCheckIn(Game1.timemanager, out IsReady);
                }
                IsReady |= !player.stats.advertcheckin.HasBeenClaimed(Game1.timemanager);
                if (IsReady)
                {
                    shortcutbuttons[3].AddFlasher();
                }
            }

            
           
            
        }

        /// <summary>
        /// Runs once per frame before DrawShortCutManager. It steps the controller selection,
        /// clears the red dot when asked, and drives the slide from the overworld mode. In
        /// MainView, once the set is fully shown, it updates every button and acts on an activation
        /// unless an exit has already begun.
        /// </summary>
        public void UpdateShortCutManager(Player player, float DeltaTime)
        {
            // Direct-control mode hides the shortcuts entirely: no input, no sliding and no
            // drawing.
            if (DebugFlags.IsUsingDirectControl)
            {
                return;
            }

            DirectionPressed dir;
            // The selection moves only outside MonsterCaught, and only on a step reported by the
            // repeater, which is fed the held card-cycle left and right buttons.
            if (OverworldManager.overworldmode != OverworldMode.MonsterCaught && (repeater.UpdateMenuRepeats(DeltaTime, out dir,false,false, player.inputmap.HeldButtons[(int)ButtonPressed.CardCycle_Left],player.inputmap.HeldButtons[(int)ButtonPressed.CardCycle_Right],false)))
            {
                DecksAndDungeons.Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.PopClick, -0.8f, 0.1f);
                // Left raises the index and Right lowers it, both jumping over slot 3 and
                // wrapping: Left goes from 2 to 4 and from 4 to 0; Right goes from 0 to 4 and from
                // 4 to 2.
                if (dir == DirectionPressed.Left)
                {
                    ControllerSelectedSHortcut++;
                    if (ControllerSelectedSHortcut == 3)
                    {
                        ControllerSelectedSHortcut++;
                    }
                    if (ControllerSelectedSHortcut >= shortcutbuttons.Length)
                    {
                        ControllerSelectedSHortcut = 0;
                    }
                }
                else
                {
                    ControllerSelectedSHortcut--;
                    if (ControllerSelectedSHortcut == 3)
                    {
                        ControllerSelectedSHortcut--;
                    }
                    if (ControllerSelectedSHortcut < 0)
                    {
                        ControllerSelectedSHortcut = shortcutbuttons.Length - 1;
                    }
                }
            }

          


            // One-shot request: the flag is cleared here, and the red dot on slot 3 is removed if
            // neither check-in reward is ready now; this path never adds the dot.
            if (player.livestats.CheckRedDotOnSHortcuts)
            {
                player.livestats.CheckRedDotOnSHortcuts = false;
                bool IsReady = false;


                if (DebugFlags.IsAppleDemoVersion == false)
                {
                    player.stats.QuantFrex.GetTimeUntilNextCheckIn(Game1.timemanager, out IsReady);
                }
                IsReady |= !player.stats.advertcheckin.HasBeenClaimed(Game1.timemanager);
               

                if (IsReady == false)
                {
                    shortcutbuttons[3].RemoveFlasher();


                }
            }



            // While a monster is being caught, the lerper is reset each frame and never advanced,
            // and the method returns before any button is updated or any input is cleared.
            if (OverworldManager.overworldmode == OverworldMode.MonsterCaught)
            {
                MasterLerper.SetLerp(true, 1f, 0f, 3f);

                return;
            }
            else
            {
                MasterLerper.UpdateLerpHandler(DeltaTime);

                switch (OverworldManager.overworldmode)
                {
                    case (OverworldMode.MainView):
                        {
                            // MainView slides the set back towards 0, and the buttons only respond
                            // once the slide has fully finished.
                            if (MasterLerper.TargetValue != 0f)
                            {
                                MasterLerper.SetLerp(false, 0f, 0f, 3f, true);
                            }

                            if (MasterLerper.Value == 0f)
                            {
                                for (int s = 0; s < shortcutbuttons.Length; s++)
                                {
                                    if (shortcutbuttons[s] != null)
                                    {
                                        // Swaps between DungeonSelect and Night as the time of day
                                        // changes; the new button receives only the old Location,
                                        // and its other fields start from the constructor's
                                        // values.
                                        if (shortcutbuttons[s].shortcuttype == ShortCutType.Night)
                                        {
                                            bool ip;
                                            if (player.stats.IsNightTime(false, out ip) == false)
                                            {
                                                Vector2 p = shortcutbuttons[s].Location;
                                                shortcutbuttons[s] = new ShortCutButton(ShortCutType.DungeonSelect);
                                                shortcutbuttons[s].Location = p;
                                            }
                                        }
                                        else if (shortcutbuttons[s].shortcuttype == ShortCutType.DungeonSelect)
                                        {
                                            bool ip;
                                            if (player.stats.IsNightTime(false, out ip))
                                            {
                                                Vector2 p = shortcutbuttons[s].Location;
                                                shortcutbuttons[s] = new ShortCutButton(ShortCutType.Night);
                                                shortcutbuttons[s].Location = p;
                                            }
                                        }

                                        // The controller selection is passed in so the button can
                                        // trigger on the confirm press; a true result starts the
                                        // matching transition unless an exit is already under way.
                                        if (shortcutbuttons[s].UpdateShortCutButton(player, DeltaTime, ControllerSelectedSHortcut == s))
                                        {
                                            if (Exiting == false)
                                            {
                                                // Deck management, dungeon select and settings set
                                                // Exiting; shop, fusion and night clear the input
                                                // once and leave Exiting unset.
                                                switch (shortcutbuttons[s].shortcuttype)
                                                {
                                                    case (ShortCutType.DeckManagement):
                                                        {
                                                            Game1.SetNextGameState(GAMESTATE.DeckManagementSetUp);
                                                            Game1.screenfade.BeginFade(true);

                                                            Exiting = true;
                                                            break;
                                                        }
                                                    case (ShortCutType.DungeonSelect):
                                                        {
                                                            // During the HasTaightPills tutorial, the dungeon
                                                            // button leads to night time instead of level
                                                            // select.
                                                            if (TutorialManager.ActiveTutorial == TutorialType.HasTaightPills)
                                                            {
                                                                Game1.SetNextGameState(GAMESTATE.NightTimeSetUp);
                                                                Game1.screenfade.BeginFade(true);
                                                            }
                                                            else
                                                            {
                                                                Game1.SetNextGameState(GAMESTATE.LevelSelectSetUp);
                                                                Game1.screenfade.BeginFade(true);
                                                            }

                                                            Exiting = true;
                                                            break;
                                                        }
                                                    case (ShortCutType.Settings):
                                                        {
                                                            Game1.SetNextGameState(GAMESTATE.SettingsSetUp);
                                                            Game1.screenfade.BeginFade(true);

                                                            Exiting = true;
                                                            break;
                                                        }
                                                    case (ShortCutType.Shop):
                                                        {                                                           

                                                            Game1.SetNextGameState(GAMESTATE.IAPStoreSetUp);
                                                            Game1.screenfade.BeginFade(true);

                                                            // Records the overworld as the state the store was
                                                            // entered from.
                                                            player.livestats.IAPPrevious = GAMESTATE.OverWorld;

                                                            player.inputmap.ClearAllInput(player);
                                                            break;
                                                        }
                                                    case (ShortCutType.MonsterFusion):
                                                        {
                                                           
                                                            Game1.SetNextGameState(GAMESTATE.MonsterFusionSetUp);
                                                            Game1.screenfade.BeginFade(true);




                                                            player.inputmap.ClearAllInput(player);

                                                            break;
                                                        }
                                                    case (ShortCutType.Night):
                                                        {

                                                            Game1.SetNextGameState(GAMESTATE.NightTimeSetUp);
                                                            Game1.screenfade.BeginFade(true);

                                                            player.inputmap.ClearAllInput(player);


                                                            break;
                                                        }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            break;
                        }
                    default:
                        {
                            // Any other overworld mode slides the set out towards 1.
                            if (MasterLerper.TargetValue != 1f)
                            {
                                MasterLerper.SetLerp(false, 0f, 1f, 2f, true);
                            }
                            break;
                        }
                }

                
            }

            // After an exit transition has begun, the player's input is cleared on every update
            // while the fade runs.
            if (Exiting)
            {
                player.inputmap.ClearAllInput(player);
            }
        }




        /// <summary>
        /// Draws each present button shifted right by MasterLerper.Value × 1024, so halfway through
        /// a slide the offset is 512 pixels; under controller play the selected button is forced to
        /// its highlighted look.
        /// </summary>
        public void DrawShortCutManager()
        {
            if (DebugFlags.IsUsingDirectControl)
            {
                return;
            }
            Vector2 Offset = new Vector2(MasterLerper.Value * 1024f, 0f);

            for (int s = 0; s < shortcutbuttons.Length; s++)
            {
                if (shortcutbuttons[s] != null)
                {
                    if (GameFlags.IsUsingController && ControllerSelectedSHortcut == s)
                    {
                        shortcutbuttons[s].MouseOver = true;
                    }

                    shortcutbuttons[s].DrawShortCutButton(Offset, AssetContainer.pointspritebatch03);
                }
               
            }
        }


        /// <summary>
        /// Draws the same buttons and slide offset through pointspritebatch05, without the
        /// controller highlight.
        /// </summary>
        public void TutorialDraw()
        {
            Vector2 Offset = new Vector2(MasterLerper.Value * 1024f, 0f);

            for (int s = 0; s < shortcutbuttons.Length; s++)
            {
                shortcutbuttons[s].DrawShortCutButton(Offset, AssetContainer.pointspritebatch05);
            }
        }

      

    }

    /// <summary>
    /// One shortcut: an icon with a hover variant, an optional red dot, and its own slide lerper
    /// that hides the button while FeatureFlags blocks its ShortCutType.
    /// </summary>
    class ShortCutButton
    {
        public GameObjectNineSlice ButtonFrame;
        GameObjectNineSlice HighlightFrame;

        Vector2 VScale;

        public Vector2 Location;

        public bool MouseOver;

        /// <summary>
        /// Hit-box height override; -1 means none is set, so the height comes from the icon.
        /// </summary>
        public float Gap = -1f;
        public bool IsAtScreenBottom;

        public ShortCutType shortcuttype;


        GameObject Icon, IconMouseOver;

        RedLight redlight;

        /// <summary>
        /// Per-button hide amount: 0 is shown and 1 is slid 400 pixels away; input is only read
        /// while the value is exactly 0.
        /// </summary>
        LerpHandler_Float lerper;

       
        public ShortCutButton(ShortCutType shortcut)
        {
            // Base scale of 2, or 1.5 on the premium PC build, which is multiplied by the screen
            // ratio reduction factor for the frames and icons.
            float Scale = 2f;
            if (DebugFlags.IsPremiumPCVersion)
            {
                Scale = 1.5f;
            }

            shortcuttype = shortcut;


            

            ButtonFrame = new GameObjectNineSlice(new Rectangle(101, 650, 21, 21), 7, -1);
            VScale = new Vector2(32f, 32f);
            ButtonFrame.scale = 3f;

            HighlightFrame = new GameObjectNineSlice(new Rectangle(123, 650, 21, 21), 7, -1);
            VScale = new Vector2(64f, 64f);
            HighlightFrame.scale = Scale * Galvovio.ScreenRationReductionMultiplier.Y;

            ButtonFrame.scale = Scale * Galvovio.ScreenRationReductionMultiplier.Y;



            if (DebugFlags.IsPremiumPCVersion)
            {
                // On premium PC, the scale is replaced by the result of
                // RenderMath.GetPixelSizeBestMatch and shared by both frames and both icons.
                HighlightFrame.scale = RenderMath.GetPixelSizeBestMatch(Scale * Galvovio.ScreenRationReductionMultiplier.Y);
                ButtonFrame.scale = HighlightFrame.scale;
            }


            Icon = new GameObject();
            IconMouseOver = new GameObject();

            Icon.scale = Scale * Galvovio.ScreenRationReductionMultiplier.Y;
            IconMouseOver.scale = Scale * Galvovio.ScreenRationReductionMultiplier.Y;


            if (DebugFlags.IsPremiumPCVersion)
            {
                Icon.scale = HighlightFrame.scale;
                IconMouseOver.scale = HighlightFrame.scale;
            }

            Rectangle MouseOverRect;

           // The icon and hover icon take their source rectangles from GetIconRect and are each
           // centred on their origin.
           Icon.DrawRect = GetIconRect(shortcut, out MouseOverRect);

            Icon.SetDrawOriginToCentre();

            IconMouseOver.DrawRect = MouseOverRect;

            IconMouseOver.SetDrawOriginToCentre();

           
            
           

            lerper = new LerpHandler_Float();
            // A blocked shortcut starts fully hidden instead of sliding out.
            if (FeatureFlags.IsThisBlocked(shortcuttype) == true)
            {
                
                lerper.SetLerp(true, 1f, 1f , 3f, true);
            }
        }

        public void RemoveFlasher()
        {
            // A null redlight means no dot is drawn.
            redlight = null;
        }

        public void AddFlasher()
        {
            redlight = new RedLight(true);
           
        }



        /// <summary>
        /// Chooses the sprite-sheet rectangle for a shortcut icon, using one set for English and
        /// another for every other language; the hover rectangle equals the normal one in every
        /// case, and any type outside the six listed throws.
        /// </summary>
        internal static Rectangle GetIconRect(ShortCutType shortcut, out Rectangle MouseOverRect)
        {
            if (PlayerDir.PStats.thislanguage == Language.English)
            {
                switch (shortcut)
                {
                    case (ShortCutType.DeckManagement):
                        {
                            MouseOverRect = new Rectangle(484, 0, 50, 42);
                            return new Rectangle(484, 0, 50, 42);
                        }
                    case (ShortCutType.DungeonSelect):
                        {
                            MouseOverRect = new Rectangle(585, 0, 52, 46);

                            return new Rectangle(585, 0, 52, 46);
                        }
                    case (ShortCutType.Settings):
                        {
                            MouseOverRect = new Rectangle(535, 0, 49, 42);

                            return new Rectangle(535, 0, 49, 42);
                        }
                    case (ShortCutType.Shop):
                        {
                            MouseOverRect = new Rectangle(437, 0, 46, 47);

                            return new Rectangle(437, 0, 46, 47);
                        }
                    case (ShortCutType.MonsterFusion):
                        {
                            MouseOverRect = new Rectangle(437, 48, 48, 47);

                            return new Rectangle(437, 48, 48, 47);
                        }
                    case (ShortCutType.Night):
                        {
                            MouseOverRect = new Rectangle(337, 0, 52, 51);

                            return new Rectangle(337, 0, 52, 51);
                        }


                    default:
                        throw new Exception("MISSED IT");
                }
            }
            else
            {
                switch (shortcut)
                {
                    case (ShortCutType.DeckManagement):
                        {
                            MouseOverRect = new Rectangle(486, 43, 50, 41);

                            return new Rectangle(486, 43, 50, 41);
                        }
                    case (ShortCutType.DungeonSelect):
                        {
                            MouseOverRect = new Rectangle(588, 47, 49, 45);

                            return new Rectangle(588, 47, 49, 45);
                        }
                    case (ShortCutType.Settings):
                        {
                            MouseOverRect = new Rectangle(537, 43, 47, 41);

                            return new Rectangle(537, 43, 47, 41);
                        }
                    case (ShortCutType.Shop):
                        {
                            MouseOverRect = new Rectangle(390, 0, 46, 46);

                            return new Rectangle(390, 0, 46, 46);
                        }
                    case (ShortCutType.MonsterFusion):
                        {
                            MouseOverRect = new Rectangle(240, 0, 47, 46);

                            return new Rectangle(240, 0, 47, 46);
                        }
 
                    case (ShortCutType.Night):
                        {
                            MouseOverRect = new Rectangle(288, 0, 47, 50);
                            return new Rectangle(288, 0, 47, 50);
                        }

                    default:
                        throw new Exception("MISSED IT");
                }
            }
        }

        /// <summary>
        /// Returns true on the frame the button is activated. That happens on a touch released
        /// inside it, or, under controller-only play without the virtual mouse, on touch point 0
        /// inside it or the confirm press while it is selected. Otherwise it can only set MouseOver
        /// for the next draw.
        /// </summary>
        public bool UpdateShortCutButton(Player player, float DeltaTime, bool ControllerSelected)
        {
            
            // Blocked shortcuts slide to 1 and unblocked ones back to 0; this is checked every
            // frame, so a change in FeatureFlags shows without rebuilding the button.
            if (FeatureFlags.IsThisBlocked(shortcuttype) == true)
            {
                
                if (lerper.TargetValue != 1f)
                {
                    lerper.SetLerp(false, 0f, 1f, 3f, true);
                   
                }
            }
            else
            {
                if (lerper.TargetValue != 0f)
                {
                    lerper.SetLerp(false, 0f, 0f, 3f, true);
                   
                }
            }

            lerper.UpdateLerpHandler(DeltaTime);








            if (lerper.Value == 0f)
            {
                Vector2 Offset = Vector2.Zero;

                // Hit-box width is scale × (icon width + 4). Height is scale × (icon height + 4) ×
                // the upward screen ratio, e.g. 2 × 46 = 92 for a 42-pixel icon at ratio 1. Gap
                // replaces it when set (120 on non-premium builds), and premium PC uses scale ×
                // icon height × ratio without the padding.
                float Height = (Icon.DrawRect.Height + 4) * Galvovio.ScreenRatioUpwardsMultiplier.Y * Icon.scale;
                if (Gap > -1f)
                {
                    Height = Gap;
                }

                if (DebugFlags.IsPremiumPCVersion)
                {
                    Height = Icon.scale * Icon.DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y;
                }


                // Touch point 0 inside the box, or the controller confirm while selected:
                // controller-only play with no virtual mouse activates at once, and any other mode
                // only highlights.
                if (MathStuff.CheckPointCollision(true, this.Location + Offset, 1f, Icon.scale * (Icon.DrawRect.Width + 4f), Height, player.player.touchinput.MultiTouchTouchLocations[0]) || (GameFlags.IsUsingController && ControllerSelected && player.inputmap.PressedThisFrame[0]))
                {
                    if (GameFlags.IsUsingController && GameFlags.IsUsingMouse == false)
                    {
                        if (GameFlags.VirtualMouseEnabled == false)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        MouseOver = true;
                    }
                    
                }
                else
                {
                    // Mouse hover highlights only when the mouse is the active input.
                    if (MathStuff.CheckPointCollision(true, this.Location + Offset, 1f, Icon.scale * (Icon.DrawRect.Width + 4f), Height, Input.MouseStatus.MousePosition))
                    {
                        if (GameFlags.IsUsingController == false || GameFlags.IsUsingMouse)
                        {
                            MouseOver = true;
                        }
                        
                    }
                }

                // A release tap counts only when its X is above 0; a release inside the box plays
                // a click and activates the button.
                if (player.player.touchinput.ReleaseTapArray[0].X > 0f)
                {
                    if (MathStuff.CheckPointCollision(true, this.Location + Offset, 1f, Icon.scale * (Icon.DrawRect.Width + 4f), Height, player.player.touchinput.ReleaseTapArray[0]))
                    {
                        Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.ClickOne, 0.20f, 1f);
                        return true;
                    }
                }
            }

            

            return false;
        }
        


        /// <summary>
        /// Adds this button's own slide to the manager's offset, moving it down for bottom-row
        /// buttons and right otherwise, by 400 pixels at lerper value 1.
        /// </summary>
        public void DrawShortCutButton( Vector2 Offset, SpriteBatch DrawWithThis)
        {
            if (IsAtScreenBottom)
            {
                Offset.Y += lerper.Value * 400f;
            }
            else
            {
                Offset.X += lerper.Value * 400f;
            }

            // Hovered bottom-row buttons are raised 7 pixels in total, 2 here and 5 below, unless
            // the highlight is dropped in between.
            if (MouseOver)
            {
                if (IsAtScreenBottom)
                {
                    Offset.Y -= 2f;
                }
            }

            if (MouseOver)
            {
                // In the overworld, under controller play with the virtual mouse on, the highlight
                // is dropped.
                if (Game1.gamestate == GAMESTATE.OverWorld && GameFlags.IsUsingController && GameFlags.VirtualMouseEnabled)
                {
                    MouseOver = false;
                }
            }

            if (MouseOver)
            {
                if (IsAtScreenBottom)
                {
                    Offset.Y -= 5f;
                }

                // The hover icon is drawn 1.2 times larger on both the given batch and
                // pointBlendBatch04, and MouseOver is then reset, so it must be set again on the
                // next update.
                IconMouseOver.Draw(DrawWithThis, AssetContainer.SpriteSheet, this.Location + Offset,Icon.scale *1.2f, Icon.fAlpha);
                IconMouseOver.Draw(AssetContainer.pointBlendBatch04, AssetContainer.SpriteSheet, this.Location + Offset, Icon.scale * 1.2f, Icon.fAlpha);
                MouseOver = false;
            }
            else
            {
               

                Icon.Draw(DrawWithThis, AssetContainer.SpriteSheet, this.Location + Offset);
            }

            if (redlight != null)
            {
                // The red dot sits at scale × (15, −16) from the icon's position, so it follows
                // the icon's size and slide; its scale is reassigned from the ultra-wide
                // multiplier on each draw.
                redlight.DrawRedLight(Location + Offset + Icon.scale * new Vector2(15f, -16f), false);
                redlight.scale = 1f * Galvovio.UltraWideSreenDownardsMultiplier;
            }
        }


    }
}
