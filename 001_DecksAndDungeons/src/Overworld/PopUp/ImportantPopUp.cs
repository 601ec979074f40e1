/*
 * Full-screen overworld popup that slides in from the right, shows text or a special sub-screen,
 * and slides out to the left. The first constructor builds the dim backdrop, gold body text,
 * optional left button and close button. For special types it also creates a BergisManager or a
 * RateOurGameWorld to carry the content. UpdateImportantPopUp is called each frame and returns
 * true only once Exit has been called and the slide value has reached -1.5. Until then it routes
 * input to whichever sub-screen or buttons are active. Buttons can open the IAP store on a chosen
 * page, start the level select, or record LastButtonPressed for the caller.
 */
using DecksAndDungeons.Audio;
using DecksAndDungeons.Cards;
using DecksAndDungeons.CardShop;
using DecksAndDungeons.CardShop.CardReveal;
using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;
using DecksAndDungeons.Characters;
using DecksAndDungeons.Enemy_Data;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GenericUI.CharacterAndText;
using DecksAndDungeons.IAPStore;
using DecksAndDungeons.IAPStore.IAPSideBar;
using DecksAndDungeons.Overworld.PopUp.RateOurGame;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.TitleScreen;
using DecksAndDungeons.Utils;
using GalvoVio;
using GalvoVio.Buttons;
using GalvoVio.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Linq;
using Microsoft.Xna.Framework.Input;

namespace DecksAndDungeons.Overworld.PopUp
{
    class ImportantPopUp
    {

        RateOurGameWorld rateourgame;
        BlackOut blackt;
        TextButton LeftButton;
        TextButton RightButton;
        /// <summary>
        /// Static, so the caller can still read it after the popup is finished. The first
        /// constructor resets it to -1; only the plain left-button path sets it to 0.
        /// </summary>
        internal static int LastButtonPressed;
        CloseButton close;
        SimpleTextHandler texthandler;
        BGImage bgimage;
        /// <summary>
        /// Horizontal slide position in screen widths. It starts at 1 (off screen right), settles
        /// at 0, and Exit drives it to -1.5 (off left). Buttons respond only at exactly 0.
        /// </summary>
        LerpHandler_Float lerper;
        /// <summary>
        /// Refreshed each frame only when ShowStaminaTime is set.
        /// </summary>
        string TimeLeft;
        bool ShowStaminaTime;
        bool WillGoToSTore;
        /// <summary>
        /// Count doubles as "no special popup" throughout this class.
        /// </summary>
        SpecialPopUpType specialpopup;
        BergisManager bergismanager;
        /// <summary>
        /// When true, the close and left buttons are removed and any tap goes straight to
        /// HandleLeftButton.
        /// </summary>
        bool WillForceToStore;
        /// <summary>
        /// When set, Exit also queues the level select state with a fade.
        /// </summary>
        bool GoToCampaign;

        SimpleEnemyRenderer simplemonster;

        //textbutton extra for ads
        SpinnyStuff spinner;
        GalvoVio.GameObject IAPShortcutButton;
        TextButton noads;

        /// <summary>
        /// Set by Exit. Once true, the update ignores input and only waits for the slide-out to
        /// finish.
        /// </summary>
        bool Exiting;
        /// <summary>
        /// An empty DefaultButton means no left button is made.
        /// </summary>
        public ImportantPopUp(string BodyText, string DefaultButton = "", bool _ShowStaminaTime = false, bool _GoToSTore = false, bool IsBergisCutScene = false, SpecialPopUpType popuptype = SpecialPopUpType.Count, bool _WillForceToStore = false, bool _GoToCampaign = false)
        {
            GoToCampaign = _GoToCampaign;
            WillForceToStore = _WillForceToStore;
            specialpopup = popuptype;
            WillGoToSTore = _GoToSTore;
            ShowStaminaTime = _ShowStaminaTime;
            blackt = new BlackOut(768);
            blackt.SetAllColours(0.8f, 0.5f, 0.2f);
            LastButtonPressed = -1;
            close = new CloseButton();
            if (DefaultButton != "")
            {
                LeftButton = new TextButton(DefaultButton,200);
                LeftButton.vLocation = new Vector2(512, 600);
            }
            // The cutscene flag alone still uses the two-step Count sequence. Any non-Count type
            // gets a BergisManager that simply shows BodyText with one character.
            if (IsBergisCutScene || popuptype != SpecialPopUpType.Count)
            {
                bergismanager = new BergisManager(popuptype, BodyText);
            }
            // Built in every case, but drawn only for Count popups.
            texthandler = new SimpleTextHandler(BodyText, true, 0.9f,GameFlags.GetTextBubbleSize(false));
            texthandler.paragraph.linemaker.SetAllColours(ColourData.Gold);

            blackt.SetAlpha(false, 0.3f, 0, 1);

            bgimage = new BGImage();
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1, 0, 3, false);


            // The body appears complete at once instead of being typed out.
            texthandler.AutoCompleteParagraph();

            //this is for tutorial detection, if not complete another stage,dont let them leave the popup without going back

            if ((PlayerDir.PStats.TutorialsComplete[(int)TutorialType.PetMonsterTutorial] == false && (DebugFlags.ShiftedCatch == true && DebugFlags.IsPremiumPCVersion == false)) )
            {
                // Stripping the store routes and the left button leaves the close button as the
                // only way out.
                WillForceToStore = false;
                WillGoToSTore = false;
                LeftButton = null;
            }
            // Without a close button, the update and draw code null-check close before using it.
            if (WillForceToStore == true)
            {
                close = null;
                LeftButton = null;
            }

            // This type is not Count, so it also has a BergisManager. The RateOurGameWorld
            // nonetheless takes over update and draw while it exists.
            if (popuptype== SpecialPopUpType.RateOurGame)
            {
                rateourgame = new RateOurGameWorld();
            }

            // The controller confirm glyph goes on whichever single button exists. With neither or
            // both, only a console line is written.
            if (LeftButton == null && RightButton != null)
            {
                RightButton.AddControllerButton(GameFlags.GetCorrectButtonFace(ButtonPressed.Confirm), false);
            }
            else if (LeftButton != null && RightButton == null)
            {
                LeftButton.AddControllerButton(GameFlags.GetCorrectButtonFace(ButtonPressed.Confirm), false);
            }
            else
            {
                System.Console.WriteLine("ADD CONTROLLER SUPPRT HERE");
            }
        }
        /// <summary>
        /// Throws for any type other than TimeLimitedSpecialOffer.
        /// </summary>
        public ImportantPopUp(SpecialPopUpType popuptype, Player player)
        {
            if (popuptype != SpecialPopUpType.TimeLimitedSpecialOffer)
            {
                throw new System.Exception("ihsdfs");
            }
        }

        /// <summary>
        /// The monster is centred at (512, 450) at scale 4. Once set, it is updated and drawn every
        /// frame.
        /// </summary>
        public void AddMonster(CharacterType charactertype, int Skin)
        {
            simplemonster = new SimpleEnemyRenderer(charactertype, true, Skin,false);
            simplemonster.vLocation = new Vector2(512, 450);
            simplemonster.scale = 4;
            simplemonster.SetDrawOriginToCentre();
        }

        /// <summary>
        /// The no-adverts icon sits at (900, 300), with a spinner behind it and a text button 100
        /// pixels below it. Tapping either one in the update opens the store on the NoAdverts page.
        /// </summary>
        public void AddDisableadverts()
        {
            spinner = new SpinnyStuff(RarityType.Rare, true,false);
            spinner.StartFlip();
            //add icon for advrertisements, and a text button for removing them
            IAPShortcutButton = new GalvoVio.GameObject();
            IAPShortcutButton.DrawRect = IAPButton.GetIconRect(IAPPageType.NoAdverts);
            IAPShortcutButton.SetDrawOriginToCentre();
            IAPShortcutButton.scale = 2;
            IAPShortcutButton.vLocation = new Vector2(900, 300);
         
            noads = new TextButton(Localization.GetText(664),150);
            noads.vLocation = IAPShortcutButton.vLocation;
            noads.vLocation.Y += 100;

        }
        public bool UpdateImportantPopUp(Player player, float DeltaTime)
        {
            // Advanced first so every check below sees this frame's slide value.
            lerper.UpdateLerpHandler(DeltaTime);
            // While the rate screen exists, it owns the whole update and nothing else here takes
            // input.
            if (rateourgame != null)
            {
                if (rateourgame.UpdateRateOurGameWorld(DeltaTime,player))
                {
                   if (Exiting == false)  Exit();
                }
                if (Exiting)
                {
                    // The small epsilon lets the end of the slide to -1.5 be detected despite
                    // float rounding.
                    if (lerper.Value <= -1.5f + 0.00001f)
                    {
                        // The shown flag is saved with the player before reporting completion.
                        player.stats.ShownRateOurGame = true;
                        player.SaveThisPlayer(false,false);
                        rateourgame = null;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            if (ShowStaminaTime)
            {
                TimeLeft = player.stats.stamina.GetTimeToNextCheckRefreshed();
            }
            blackt.UpdateColours(DeltaTime);
            if (simplemonster!=null)simplemonster.UpdateSimpleEnemyRenderer(DeltaTime);


            // After Exit, only the slide-out is tracked.
            if (Exiting)
            {
                if (lerper.Value <= -1.5f + 0.00001f)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            if (bergismanager != null)
            {
                // Bergis text may advance only once the slide-in has finished.
                bergismanager.UpdateBergisManager(DeltaTime, player, lerper.Value == 0);
                // In the Count sequence the cutscene replaces the normal text and buttons. Close
                // appears only after AllowClose, and the method always returns false here.
                if (specialpopup == SpecialPopUpType.Count)
                {

                    if (bergismanager.AllowClose)
                    {
                        if (close.UpdateCloseButton(new Vector2(), player))
                        {
                            Exit();
                        }
                    }
                    return false;
                }

            }
            texthandler.UpdateSimpleTextHandler(DeltaTime);
         
            if (close != null)
            {
                if (close.UpdateCloseButton(new Vector2(), player))
                {
                    if (Exiting == false)
                    {
                        // Closing also clears the Quantonium advert highlight.
                        player.livestats.HighlightQuantoniumAdvert = false;
                        Exit();
                    }
                }
            }
            if (WillForceToStore == true)
            {
                // In forced-store mode a tap anywhere counts as the left button.
                if (player.player.touchinput.ReleaseTapArray[0].X>0)
                {
                    HandleLeftButton(player);
                }
            }
            // Buttons respond only while the popup is fully in place.
            if (lerper.Value == 0)
            {

                if (IAPShortcutButton != null)
                {
                    spinner.UpdateSpinnySTuff(DeltaTime);

                    bool diditupdate = noads.UpdateTextButton(player, new Vector2(), DeltaTime);
                    if (player.player.touchinput.ReleaseTapArray[0].X > 0)
                    {
                        // A tap counts if the text button reported activation or the tap point
                        // falls inside the icon's scaled rectangle.
                        if (diditupdate == true || GalvoVio.MathStuff.CheckPointCollision(true, IAPShortcutButton.vLocation, IAPShortcutButton.scale, IAPShortcutButton.DrawRect.Width, IAPShortcutButton.DrawRect.Height, player.player.touchinput.ReleaseTapArray[0]))
                        {
                            Game1.SetNextGameState(GAMESTATE.IAPStoreSetUp);
                            player.livestats.IAPPrevious = Game1.gamestate;
                            Game1.screenfade.BeginFade(true);
                            player.livestats.HighlightQuantoniumAdvert = false;
                            player.livestats.StoreGoToThis = IAPPageType.NoAdverts;
                            Exit();
                            // Pushing the consumed tap far negative means the X > 0 checks
                            // elsewhere this frame no longer see it.
                            player.player.touchinput.ReleaseTapArray[0].X = -10000;
                        }
                    }
                }

                if (LeftButton != null)
                {
                    if (LeftButton.UpdateTextButton(player, new Vector2(), DeltaTime))
                    {
                        HandleLeftButton(player);
                    }
                }
            }


            return false;
        }

        /// <summary>
        /// Handles the left button and forced-store taps. DisableAdverts, AdvertsForCards and
        /// AdvertsForQuantonium each open the store on their own page, some also setting a reminder
        /// flag. Other special types do nothing. A Count popup opens the store if WillGoToSTore is
        /// set; otherwise it records button 0. Each path that acts ends in Exit.
        /// </summary>
        private void HandleLeftButton(Player player)
        {
            if (specialpopup!= SpecialPopUpType.Count)
            {
                if (specialpopup == SpecialPopUpType.DisableAdverts)
                {
                    //send them to IAP store on the no adverts page
                    Game1.SetNextGameState(GAMESTATE.IAPStoreSetUp);
                    player.livestats.IAPPrevious = Game1.gamestate;
                    Game1.screenfade.BeginFade(true);
                    player.livestats.StoreGoToThis = IAPPageType.NoAdverts;
                    Exit();
                }
              else  if (specialpopup == SpecialPopUpType.AdvertsForCards)
                {
                    //send them to IAP store
                    Game1.SetNextGameState(GAMESTATE.IAPStoreSetUp);
                    player.livestats.IAPPrevious = Game1.gamestate;
                    Game1.screenfade.BeginFade(true);
                    player.livestats.StoreGoToThis = IAPPageType.Cards;
                    player.livestats.ShowFreeCardReminder = true;
                    Exit();
                }
           else if (specialpopup == SpecialPopUpType.AdvertsForQuantonium)
                {
                    //send them to IAP store
                    Game1.SetNextGameState(GAMESTATE.IAPStoreSetUp);
                    player.livestats.IAPPrevious = Game1.gamestate;
                    player.livestats.StoreGoToThis = IAPPageType.CurrencyQuantonium;
                    player.livestats.QuantoniumAdvertReminder = true;

                    Game1.screenfade.BeginFade(true);
                    Exit();
                }
            }
            else
            {
                if (WillGoToSTore)
                {
              Game1.SetNextGameState(GAMESTATE.IAPStoreSetUp);
                player.livestats.IAPPrevious = Game1.gamestate;
                Game1.screenfade.BeginFade(true);
                Exit();
                }
                else
                {
                LastButtonPressed = 0;
                Exit();
            }
        }
        }

        /// <summary>
        /// Starts the slide from 0 to -1.5 and plays a click. The update returns true once the
        /// slide arrives, so the caller can drop the popup.
        /// </summary>
        void Exit()
        {
            Exiting = true;
            lerper.SetLerp(true, 0, -1.5f, 3.5f, false);
            SoundEffectsManager.PlaySpecificSound(SoundEffectType.ClickTwo, 0.4f, 0.4f, 0);
            if (GoToCampaign)
            {
                Game1.SetNextGameState(GAMESTATE.LevelSelectSetUp);
                Game1.screenfade.BeginFade(true);
            }
        }

        /// <summary>
        /// Everything shifts by lerper.Value × 1024. For example, 0.5 draws the popup 512 pixels
        /// right, and -1.5 draws it 1536 pixels left, fully off screen.
        /// </summary>
        public void DrawImportantPopUp()
        {
            var extra = new Vector2(lerper.Value * 1024, 0);
            bgimage.DrawBGImage(extra, AssetContainer.pointspritebatch05);

            if (rateourgame!=null)
            {
                rateourgame.DrawRateOurGameWorld(extra);
                return;
            }

                // The Count cutscene draws only itself and, after AllowClose, the close button.
                if (bergismanager != null)
                {
                    bergismanager.DrawBergisManager(extra);
                    if (specialpopup == SpecialPopUpType.Count)
                    {
                        if (bergismanager.AllowClose)
                        {
                            close.DrawCloseButton(extra, 1, AssetContainer.pointspritebatch05);
                        }
                        return;
                    }
            }
            // Other types show their text through BergisManager, so the body text is skipped for
            // them.
            if (specialpopup == SpecialPopUpType.Count)
            {
                texthandler.DrawSimpleTextHandler(extra + new Vector2(512, 200), 1, AssetContainer.pointspritebatch05);
            }
            if (LeftButton != null)
            {
                LeftButton.DrawTextButton(extra, AssetContainer.pointspritebatch05);
            }
            if (simplemonster != null)
            {
                simplemonster.DrawSimpleEnemyRenderer(extra, AssetContainer.pointspritebatch05);
            }
            if (ShowStaminaTime)
            {
                TextFunctions.DrawJustifiedText(TimeLeft, 3, new Vector2(512, 500) + extra, new Color(ColourData.Gold), 1, AssetContainer.springFont, AssetContainer.pointspritebatch05, false, false);
            }
            if (close != null)
            {
                close.DrawCloseButton(extra, 1, AssetContainer.pointspritebatch05);
            }

            if (IAPShortcutButton != null)
            {
                spinner.DrawSpinnySTuff(IAPShortcutButton.vLocation + extra, 0.6f, AssetContainer.pointspritebatch05,0.5f);
                IAPShortcutButton.Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, extra);
                noads.DrawTextButton(extra, AssetContainer.pointspritebatch05);
            }
        }


    }

   
}
