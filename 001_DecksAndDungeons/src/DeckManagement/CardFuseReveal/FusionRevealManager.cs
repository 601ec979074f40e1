/*
 * Runs a full-screen reveal scene that ends by returning to deck management. The constructor
 * builds a background, a yellow and white blackout, two spinners, a heading and a Next button,
 * plus two float lerps whose values fall from 1 toward 0. Each frame, UpdateFusionRevealManager
 * advances the shared title-screen particles, the lerps, the spinners and the blackout, then polls
 * Next. When Next is pressed it requests the DeckManagementSetUp state and starts a screen fade.
 * DrawFusionRevealManager reads the lerp values to slide the heading down from above and the
 * button in from the right, so both only move while Update is being called.
 */
using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;
using DecksAndDungeons.Cards;
using DecksAndDungeons.DeckManagement.ActionSummary;
using DecksAndDungeons.DeckManagement.CardRow;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.TitleScreen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Localization;
using System;

namespace DecksAndDungeons.DeckManagement.CardFuseReveal
{
    class FusionRevealManager
    {

        BGImage bgimage;
        CloseButton closebutton;

        ScreenHeading header;

        LerpHandler_Float Nextlerper;

        SpinnyStuff spinner;
        SpinnyStuff OtherSpinner;


        TextButton next;

        LerpHandler_Float lerper;

        public FusionRevealManager()
        {
            bgimage = new BGImage();

            // With NoStrobe set, the multiplier passed as the third SetAlpha argument drops from
            // 0.8 to 0.3, giving a gentler flash.
            float AlphMult = 0.8f;
            if (GameFlags.NoStrobe)
            {
                AlphMult = 0.3f;
            }

            blackout = new BlackOut(768f);
            blackout.SetColours(false, 0.3f, 
                new Vector3(1f,1f,1f), new Vector3(1f,1f,0f)
                );
            blackout.SetAllColours(new Vector3(1f, 1f, 0f));
            blackout.SetAlpha(false, 0.8f, AlphMult, 0.3f);
            blackout.SetColourDelay(0.5f);

            spinner = new SpinnyStuff(RarityType.Rare, true);
            OtherSpinner = new SpinnyStuff(RarityType.Epic, true);

            header = new ScreenHeading(Localization.GetText(131).ToUpper(), 1024f, false);

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1f, 0f, 3f);


            next = new TextButton(Localization.GetText(132),100f);
            next.vLocation = new Vector2(940f, 710f);

            Nextlerper = new LerpHandler_Float();
            Nextlerper.SetLerp(true, 1f, 0f, 3f);
            // Delays the button's lerp by 2, so Next slides in after the heading has begun moving.
            Nextlerper.SetDelay(2f);
        }


        BlackOut blackout;
        public void UpdateFusionRevealManager(float DeltaTime, Player player)
        {
            TitleScreenManager.upwardsparticles.UpdateUpwardsParticles(DeltaTime, true);

            lerper.UpdateLerpHandler(DeltaTime);

            spinner.UpdateSpinnySTuff(DeltaTime);
            // The second spinner gets scaled time, so it turns at 30% of the first one's speed.
            OtherSpinner.UpdateSpinnySTuff(DeltaTime * 0.3f);

            blackout.UpdateColours(DeltaTime);

            Nextlerper.UpdateLerpHandler(DeltaTime);
            // Next goes back to the deck screen the fusion was made on.
            if (next.UpdateTextButton(player, Vector2.Zero, DeltaTime, 0f))
            {
                Game1.SetNextGameState(GAMESTATE.DeckManagementSetUp);
                Game1.screenfade.BeginFade(true);
            }
        }

        public void DrawFusionRevealManager()
        {
            TitleScreenManager.upwardsparticles.DrawUpwardsParticles(Vector2.Zero, AssetContainer.pointspritebatch, 1f, 1f);

            // The heading's Y is 69 minus 300 times the lerp value: at 1 it sits at -231, above
            // the screen, and at 0 it rests at 69.
            header.DrawScreenHeading(
                new Vector2(512f, 69f + lerper.Value * -300f),
                AssetContainer.pointspritebatch05

                );
            // The next button slides in from 500 px to the right as Nextlerper goes to 0.
            next.DrawTextButton(new Vector2(Nextlerper.Value * 500f, 0f));
        }
    }
}
