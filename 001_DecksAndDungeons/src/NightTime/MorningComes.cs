/*
 * Shows the panel that ends the night: a countdown until stamina refreshes and two paid options, Q
 * (unless FeatureFlags blocks it) and a pill, each resetting stamina with currency and saving the
 * player. UpdateMorningComes returns true only in an update where DoSunRise runs, whether from a
 * purchase or from the timer expiring with stamina available. After that the buttons are only kept
 * updated, and the frame and paragraph slide with the Q button's lerp. PillLoc publishes the pill
 * button's screen position as a static.
 */
using System;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Input;
using DecksAndDungeons.IAPStore;
using IAPSUmmary = DecksAndDungeons.IAPStore.IAPSUmmary;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Overworld.NightTime;

namespace DecksAndDungeons.NightTime
{
    class MorningComes
    {
        SimpleTextBox tbox;
        bool IsWaiting;
        SellOrBuyButton usequantoniium;
        SellOrBuyButton UsePills;
        GameObjectNineSlice Franme;
        bool ForcedNight;
        Vector2 Vscale;
        SimpleTextHandler para;
        /// <summary>
        /// Static screen position of the pill button; until the first draw it holds only the
        /// button's relative Location.
        /// </summary>
        internal static Vector2 PillLoc;
        bool PleaseConnectToServer;
        public MorningComes(Player player)
        {


            // Whitespace placeholder; replaced once the countdown, server message or sunrise text
            // is built.
            tbox = new SimpleTextBox("   ", 400, true, 3, true);
            IsWaiting = true;

            Franme = new GameObjectNineSlice(new Rectangle(145, 650,
                   21, 21), 7, -1);
            Franme.scale = 3f;
            Franme.vLocation = new Vector2(768, 450);

            Vscale = new Vector2(350f, 250f * Galvovio.ScreenRatioUpwardsMultiplier.Y);

            para = new SimpleTextHandler(GalvoVio.Localization.Localization.GetText(524));
            para.AutoCompleteParagraph();
            para.paragraph.linemaker.SetAllColours(ColourData.Gold);
            para.Location.Y = -70f * Galvovio.ScreenRatioUpwardsMultiplier.Y;

            UsePills = new SellOrBuyButton("", 1, IAPSUmmary.BattlePassDisplay.RewardType.Pill, true, player);
            UsePills.Location = new Vector2(0, -20);
            // With a multiplier of 1 this adds nothing and Y stays -20; each unit above 1 raises Y
            // by 50.
            UsePills.Location.Y += 50f * Galvovio.UltraWideSreenUpwardsMultiplier - 50f;
            string Str = string.Format(GalvoVio.Localization.Localization.GetText(231),
         GalvoVio.Localization.Localization.GetText(97));
            usequantoniium = new SellOrBuyButton(Str,
                10, IAPSUmmary.BattlePassDisplay.RewardType.Q, true, player);
            usequantoniium.Location = new Vector2(0, -100f * Galvovio.UltraWideSreenUpwardsMultiplier);

            PillLoc = UsePills.Location;

        }

        public bool UpdateMorningComes(Player player, float DeltaTime)
        {
            bool SunRose = false;
            if (IsWaiting)
            {
                bool Bool2;

                if (!FeatureFlags.BlockSpendQForStamina)
                {
                    if (usequantoniium.UpdateSellOrBuyButton(player, Franme.vLocation
                    , DeltaTime, out Bool2))
                    {
                        player.stats.stamina.ResetWithCurrency();

                        DoSunRise(ref SunRose);
                        player.SaveThisPlayer(false, false);
                    }
                }
                if (UsePills.UpdateSellOrBuyButton(player, Franme.vLocation
                    , DeltaTime, out Bool2))
                {
                    player.stats.stamina.ResetWithCurrency();

                    DoSunRise(ref SunRose);
                    player.SaveThisPlayer(false, false);
                }

                // Checked again because a purchase above may already have run DoSunRise this
                // frame, skipping the countdown.
                if (IsWaiting)
                {

                    bool IsWithinTime;
                    var Timers = player.stats.stamina.GetTimeSpanUntilStaminaRefreshed(out IsWithinTime);


                   
                    if (IsWithinTime)
                    {
                        if (!ForcedNight)
                        {
                            // ForcedNight makes the NightTimeValue write happen only once while
                            // waiting.
                            ForcedNight = true;
                            NightTimeManager.NightTimeValue = 1;
                        }
                        // Rebuilt every frame while waiting so the countdown stays current. The
                        // TimeSpan's ticks become a DateTime counted from year 1, so hh:mm:ss
                        // shows the remaining time; 1 h 2 min 3 s reads 01:02:03.
                        tbox = new SimpleTextBox(string.Format(GalvoVio.Localization.Localization.GetText(525),
                           TimeUtils.GetTimeAsString(new DateTime(Timers.Ticks),
                       @"hh\:mm\:ss", true)), 400, false, 3, true);
                    }
                    else
                    {
                        /// TIMER IS DONE
                        bool HasStamina = player.stats.stamina.HasStamina(
                    Game1.timemanager, true, out PleaseConnectToServer);
                        // When the stamina check asks for the server, the time is refreshed from
                        // the server and a message is shown; sunrise waits for a later frame.
                        if (PleaseConnectToServer)
                        {
                            Game1.timemanager.UpdateDateTimeToServerNow();
                            tbox = new SimpleTextBox(GalvoVio.Localization.Localization.GetText(526),
                                475, true, 2.5f, true);
                           
                        }
                        else
                        if (HasStamina)
                        {

                            DoSunRise(ref SunRose);
                        }
                    }

                }

            }
            else
            {///IS NOT WAITING


                // After sunrise the buttons still get updated with a zero offset and their results
                // are ignored.
                bool Bool2;

                usequantoniium.UpdateSellOrBuyButton(player, Vector2.Zero
                    , DeltaTime, out Bool2);
                UsePills.UpdateSellOrBuyButton(player, Vector2.Zero
                   , DeltaTime, out Bool2);
            }
            tbox.UpdateSimpleTextBox(DeltaTime, player);



            return SunRose;
        }

        void DoSunRise(ref bool SunRose)
        {
            tbox = new SimpleTextBox(GalvoVio.Localization.Localization.GetText(527),
                400, true, 3, true);
            // Clearing IsWaiting sends later updates to the branch that ignores button presses and
            // skips the timer.
            IsWaiting = false;


            usequantoniium.LerpOff();
            UsePills.LerpOff();

            SunRose = true;
        }

        public void DrawMorningComes()
        {
            // draw the text box.

            tbox.DrawSimpleTextBox(new Vector2(768, 200));

            // Frame and paragraph are offset by the Q button's lerp value times 1024, so they
            // follow that button's lerp.
            Franme.DrawGameObjectNineSlice(AssetContainer.pointspritebatch03,
                 AssetContainer.SpriteSheet, new Vector2(usequantoniium.lerper.Value * 1024, 0), Vscale * 
                 new Vector2(1, Galvovio.UltraWideSreenDownardsMultiplier));

            para.DrawSimpleTextHandler(Franme.vLocation + new Vector2
                (usequantoniium.lerper.Value * 1024, 0),1,true);

            usequantoniium.DrawSellOrBuyButton(AssetContainer.pointspritebatch03, Franme.vLocation);
            UsePills.DrawSellOrBuyButton(AssetContainer.pointspritebatch03, Franme.vLocation);

            // Exposes the pill button's position with the frame location added.
            PillLoc = Franme.vLocation + UsePills.Location;
        }


    }
}
