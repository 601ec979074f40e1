/*
 * Builds, animates and draws the pack icon inside one card-shop button, in one of three forms
 * chosen at construction: a premium pack with a spinning effect, an advert pack with a tick
 * sprite, or a common pack with a claim counter text box. The constructor reads the player's
 * check-ins once to set HasBeenClaimed. For the common form it also writes
 * player.livestats.Claiming, which CardViewManager reads back to pick which check-in to collect.
 * UpdateIAPButtonItem refreshes the countdown text each frame while the pack is claimed, and
 * DrawIAPButtonItem layers the hover frame, icon, tick, countdown, counter box and badge around
 * the button's location.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Localization;
using GalvoVio.Time;
using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Cards;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;

namespace DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers
{
    internal class CardPackIcons : IAPStore.IAPSideBar.IAPButtonItem
    {
        private SpinnyStuff spinnystuff;
        /// <summary>
        /// Set only in the constructor. For the common form it ends true only when every check-in
        /// in the C1 to C4 chain reports claimed; the premium form leaves it false. While it is
        /// true, the update replaces the blank text with a countdown.
        /// </summary>
        public bool HasBeenClaimed;
        private bool IsPremium, IsAdvert;
       
        /// <summary>
        /// Starts as a single space and is drawn every frame, so it must not be null. The update
        /// only overwrites it while HasBeenClaimed is true.
        /// </summary>
        private string TimeLeft;
        private GameObject Tick;
        private SimpleTextBox simpletextbox;

        //for celebrating 
        private GameObject FREEEE; 

        /// <summary>
        /// An advert icon skips the claim chain and text box entirely. The common branch runs only
        /// when the icon is neither advert nor premium and DebugFlags.UseNewCommonSystem is off.
        /// </summary>
        public CardPackIcons(bool _IsPremium, bool _IsAdvert, Player player)
        {
            TimeLeft = " ";
            IsAdvert = _IsAdvert;
            IsPremium = _IsPremium;
            MouseOverObject = new GameObject();
            if (!IsPremium)
            {
                DrawRect = new Rectangle(304, 249, 48, 62);
                MouseOverObject.DrawRect = new Rectangle(0, 244, 54, 68);
            }
            else
            {
                spinnystuff = new SpinnyStuff(RarityType.Legendary, true, true);
                spinnystuff.StartFlip();
                DrawRect = new Rectangle(184, 0, 55, 67);
                MouseOverObject.DrawRect = new Rectangle(299, 52, 75, 92);

                if (player.livestats.evt&& player.stats.GetLanguage() == Language.English)
                {
                    FREEEE = new GameObject();
                    FREEEE.DrawRect = new Rectangle(957, 159, 67, 69);
                    FREEEE.scale = 1.6f;
                    FREEEE.SetDrawOriginToCentre();
                }
            }

            // Base scale 3 is adjusted by the ultra-wide multiplier and then halved on the premium
            // PC build; with a multiplier of 1 that gives 1.5.
            scale = 3 * Galvovio.UltraWideSreenDownardsMultiplier;
            if (DebugFlags.IsPremiumPCVersion)
            {
                scale *= 0.5f;
            }
            
            
            SetDrawOriginToCentre();
            MouseOverObject.SetDrawOriginToCentre();
           
            // Both origins shift by the same screen-scaled amount, so the hover frame stays
            // aligned with the icon it surrounds.
            DrawOrigin.Y += 50 * Galvovio.ScreenRationReductionMultiplier.Y * Galvovio.UltraWideSreenUpwardsMultiplier;
            MouseOverObject.DrawOrigin.Y += 50 * Galvovio.ScreenRationReductionMultiplier.Y * Galvovio.UltraWideSreenUpwardsMultiplier;
            HasBeenClaimed = false;
            if (IsAdvert)
            {
                Tick = new GameObject();
                HasBeenClaimed = player.stats.advertcheckin.HasBeenClaimed(Game1.timemanager);

                if (player.stats.GetLanguage() == Language.English)
                {
                    FREEEE = new GameObject();
                    FREEEE.DrawRect = new Rectangle(965, 844, 53, 56);
                    FREEEE.scale = 1.6f;
                    FREEEE.SetDrawOriginToCentre();
                }
                // The tick sprite and its origin differ between the claimed and unclaimed states.
                // The choice is made once here, so a claim made later shows only after the icon is
                // rebuilt.
                if (HasBeenClaimed)
                {
                    Tick.scale = 3* Galvovio.ScreenRationReductionMultiplier.Y * Galvovio.UltraWideSreenUpwardsMultiplier;
                    Tick.DrawRect = new Rectangle(112, 192, 23, 18);
                    Tick.SetDrawOriginToCentre();
                    Tick.DrawOrigin.Y = Tick.DrawRect.Height;
                    Tick.DrawOrigin.Y += 7;
                }
                else
                {
                    Tick.DrawRect = new Rectangle(273, 183, 13, 13);
                    Tick.scale = 3;
                    Tick.DrawOrigin.Y = -36 * Galvovio.ScreenRatioUpwardsMultiplier.Y;
                    Tick.SetDrawOriginToCentre();
                    Tick.DrawOrigin.X = 25;
                    Tick.DrawOrigin.Y = Tick.DrawRect.Height;
                    Tick.DrawOrigin.Y += 11 * Galvovio.ScreenRationReductionMultiplier.Y;
                    // When ADisab() is true, an unclaimed advert icon has no tick; the draw skips
                    // a null Tick.
                    if (player.stats.ADisab())
                    {
                        Tick = null;
                    }
                    
                }
            }
            else if (!IsPremium&&!DebugFlags.UseNewCommonSystem)
            {
                string words = "";
                // Claiming counts how many of C1 to C4 were found claimed before the first
                // unclaimed one. For example, C1 and C2 claimed but C3 not gives Claiming 2 and
                // the label " 2/4". With all four claimed it stays 3 and the label reads " 0/4".
                // It is reset to 0 first so that a value from an earlier build does not survive.
                player.livestats.Claiming = 0;
                words = Localization.GetText(486) + " 4/4";
                HasBeenClaimed = player.stats.C1checkin.HasBeenClaimed(Game1.timemanager);

                if (HasBeenClaimed)
                {
                    words = Localization.GetText(486) + " 3/4";
                    player.livestats.Claiming = 1;
                    HasBeenClaimed = player.stats.C2checkin.HasBeenClaimed(Game1.timemanager);
                    if (HasBeenClaimed)
                    {
                        words = Localization.GetText(486) + " 2/4";
                        player.livestats.Claiming = 2;
                        HasBeenClaimed = player.stats.C3checkin.HasBeenClaimed(Game1.timemanager);
                        if (HasBeenClaimed)
                        {
                            words = Localization.GetText(486) + " 1/4";
                            player.livestats.Claiming = 3;
                            HasBeenClaimed = player.stats.C4checkin.HasBeenClaimed(Game1.timemanager);
                            if (HasBeenClaimed)
                            {
                                if (HasBeenClaimed)
                                {
                                    words = Localization.GetText(486) + " 0/4";
                                }
                            }
                        }
                    }
                }



                // The counter box stays null on the premium PC build and with GiveAsManyCards;
                // both the update and the draw skip a null box.
                if (!DebugFlags.IsPremiumPCVersion && !DebugFlags.GiveAsManyCards)
                {
                    simpletextbox = new SimpleTextBox(words, 270, true, 3, true);
                }
            }
        }

        /// <summary>
        /// The spinning effect advances at half the frame time. The countdown is only refreshed
        /// while the pack is claimed, and the counter box, when present, is updated every frame.
        /// </summary>
        public override void UpdateIAPButtonItem(float DeltaTime, Player player)
        {
            if (spinnystuff != null)
            {
                spinnystuff.UpdateSpinnySTuff(DeltaTime * 0.5f);
            }
            if (HasBeenClaimed)
            {
                bool Redeem;
                if (IsAdvert)
                {
                    // Through Redeem, GetTimeUntilNextCheckIn reports whether the wait is over, in
                    // which case the countdown is replaced by localized text 206.
                    TimeLeft = player.stats.advertcheckin.GetTimeUntilNextCheckIn(Game1.timemanager, out Redeem);
                    if (Redeem)
                    {
                        TimeLeft = Localization.GetText(206);
                    }
                }
                else if (!IsPremium)
                {
                    if (DebugFlags.GiveAsManyCards)
                    {
                        TimeLeft = " ";
                    }
                    else
                    {
                        // The common form always times against C1checkin, whichever of C1 to C4
                        // Claiming points at.
                        TimeLeft = player.stats.C1checkin.GetTimeUntilNextCheckIn(Game1.timemanager, out Redeem);
                        if (Redeem || DebugFlags.GiveAsManyCards)
                        {
                            TimeLeft = Localization.GetText(206);

                        }
                        // On the premium PC build the text is blanked after being computed, so no
                        // countdown shows.
                        if (DebugFlags.IsPremiumPCVersion)
                        {
                            TimeLeft = " ";
                        }
                    }
                    
                }
            }
            if (simpletextbox != null)
            {
                simpletextbox.UpdateSimpleTextBox(1, player);
            }
        }

        public override void DrawIAPButtonItem(Vector2 CardLocation, SpriteBatch spritebatch, bool MouseOver, Vector2 ButtonVScale)
        {
            // fv halves the spinning effect's vertical offset and size on the premium PC build,
            // matching the halved icon scale set in the constructor.
            float fv = 1;
            if (DebugFlags.IsPremiumPCVersion)
            {
                fv = 0.5f;
            }
            if (spinnystuff != null)
            {
                spinnystuff.DrawSpinnySTuff(CardLocation + new Vector2(0, -130 * fv * Galvovio.ScreenRatioUpwardsMultiplier.Y * Galvovio.UltraWideSreenDownardsMultiplier), 0.5f,
                    AssetContainer.pointBlendBatch04, 8 * Galvovio.ScreenRationReductionMultiplier.Y * fv);
            }
            // The hover frame copies the icon scale on every draw, so any change to the icon scale
            // carries over to it.
            MouseOverObject.scale = scale;
            MouseOverObject.Draw(AssetContainer.pointBlendBatch04, AssetContainer.SpriteSheet, CardLocation);
            Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, CardLocation);
            if (Tick != null)
            {
                // The tick is drawn half the button height below CardLocation.
                Tick.Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, CardLocation + new Vector2(0, ButtonVScale.Y* 0.5f));
            }
            TextFunctions.DrawJustifiedText(TimeLeft, 3, CardLocation + new Vector2(0, 0), Color.White, 1, AssetContainer.springFont,
                AssetContainer.pointspritebatch05, false, false);
            if (simpletextbox != null)
            {
                // The counter box sits half the button height plus 25 screen-scaled pixels below
                // CardLocation, below the tick.
                simpletextbox.DrawSimpleTextBox(CardLocation + new Vector2(0, ButtonVScale.Y * 0.5f + 25 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 10, AssetContainer.pointspritebatch05);
            }
            // The badge is set only in the constructor, for English players. It is drawn last, at
            // a fixed offset up and to the left of the icon.
            if (FREEEE != null)
            {
                FREEEE.Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, CardLocation + new Vector2(-85, -140 * Galvovio.ScreenRatioUpwardsMultiplier.Y));
            }
        }
    }

}
