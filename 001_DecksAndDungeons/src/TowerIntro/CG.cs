/*
 * Shows two card choices taken from the player's two stored card slots, slides them in under a
 * text prompt, and lets the player tap one to take it. The constructor copies both slot values
 * into card renderers, then sets both slots to CardType.Count, the value HeroBuddy checks before
 * creating this object. One lerp value drives every position, so the drawn cards and the tap areas
 * stay together. start must be called before UpdateCG or DrawCG do anything, and UpdateCG returns
 * true only on the frame a card is taken.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Cards;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Cards;
using GalvoVio;
using GalvoVio.Localization;

namespace DecksAndDungeons.TowerIntro
{
    class CG
    {
        bool IsActive;
        CardRendererer Leftcard, RigtCard;

        /// <summary>
        /// Lerper.Value offsets every position: at 1 the left card is at x -700 and the right at
        /// 1724, at 0 they are at 300 and 724, and the text box moves from y -800 to 200.
        /// </summary>
        LerpHandler_Float Lerper;

        SimpleTextBox textbox;

        /// <summary>
        /// IsGiven stops any more tap checks once a card is chosen; GaveLeft then decides which
        /// card DrawCG moves to the centre.
        /// </summary>
        bool IsGiven, GaveLeft;
        public CG(Player player)
        {
            Leftcard = new CardRendererer(false, -1);
            RigtCard = new CardRendererer(false, -1);
            RigtCard.SetNewCard(new Held_Card(player.livestats.cv, 0));
            Leftcard.SetNewCard(new Held_Card(player.livestats.cb, 0));
            RigtCard.scale = 2f * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            Leftcard.scale = 2f * Galvovio.ScreenRatioUpwardsMultiplier.Y;

            // Both slots are cleared right after being read, so HeroBuddy's check on cb fails for
            // any later construction from the same player.
            player.livestats.cv = CardType.Count;
            player.livestats.cb = CardType.Count;
        }

        public void start()
        {
            // Guarded so that repeated calls, such as one per tap at the end of the dialogue,
            // neither restart the slide nor rebuild the text box.
            if (!IsActive)
            {
                IsActive = true;
                Lerper = new LerpHandler_Float();
                Lerper.SetLerp(true, 1, 0, 3, false);


                textbox = new SimpleTextBox(Localization.GetText(774), 500, true, 3, true);
            }
        }

        public bool UpdateCG(Player player, float DeltaTime)
        {
            if (IsActive)
            {
                Lerper.UpdateLerpHandler(DeltaTime);
                textbox.UpdateSimpleTextBox(DeltaTime, player);

                RigtCard.UpdateCardRendererer(DeltaTime);
                Leftcard.UpdateCardRendererer(DeltaTime);

                if (!IsGiven)
                {
                    // The left card is tested first, so if both cards register a tap in one frame,
                    // the left one is taken. The tap positions are the same as the draw positions
                    // in DrawCG.
                    if (Leftcard.CheckForTaps(player, new Vector2(300f + Lerper.Value * -1000, 450)))
                    {
                        GaveLeft = true;
                        player.cardCollection.GC(Leftcard.thiscard, player);
                        // Once this new lerp starts, DrawCG stops using these positions and uses
                        // the chosen-card positions in its else branch.
                        Lerper.SetLerp(false, 0, 1, 3, true);
                        IsGiven = true;
                        return true;
                    }
                    if (RigtCard.CheckForTaps(player, new Vector2(724 + Lerper.Value * 1000, 450)))
                    {
                        player.cardCollection.GC(RigtCard.thiscard, player);
                        Lerper.SetLerp(false, 0, 1, 3, true);
                        IsGiven = true;
                        return true;
                    }
                }
            }
            return false;
        }

        public void DrawCG()
        {
            if (IsActive)
            {
                textbox.DrawSimpleTextBox(new Vector2(512, 200 + Lerper.Value * -1000));

                if (!IsGiven)
                {
                    RigtCard.DrawCardRendererer(new Vector2(724 + Lerper.Value * 1000, 450), AssetContainer.pointspritebatch05, Galvovio.ScreenRatioUpwardsMultiplier * 2);
                    Leftcard.DrawCardRendererer(new Vector2(300 + Lerper.Value * -1000, 450), AssetContainer.pointspritebatch05, Galvovio.ScreenRatioUpwardsMultiplier * 2);
                }
                else
                {
                    if (GaveLeft)
                    {
                        RigtCard.DrawCardRendererer(new Vector2(724 + Lerper.Value * 1000, 450), AssetContainer.pointspritebatch05, Galvovio.ScreenRatioUpwardsMultiplier * 2);
                        // With GaveLeft set, the left card moves from x 300 to 512 as Value rises
                        // toward 1, while the right card leaves toward x 1724.
                        Leftcard.DrawCardRendererer(new Vector2(300 + 212 * Lerper.Value, 450), AssetContainer.pointspritebatch05, Galvovio.ScreenRatioUpwardsMultiplier * 2);
                    }
                    else
                    {
                        // This is the mirror case: the right card moves from x 724 to 512 and the
                        // left card leaves toward x -700.
                        RigtCard.DrawCardRendererer(new Vector2(724 + Lerper.Value * -212, 450), AssetContainer.pointspritebatch05, Galvovio.ScreenRatioUpwardsMultiplier * 2);
                        Leftcard.DrawCardRendererer(new Vector2(300 + Lerper.Value * -1000, 450), AssetContainer.pointspritebatch05, Galvovio.ScreenRatioUpwardsMultiplier * 2);
                    }
                }
            }
        }
    }
}
