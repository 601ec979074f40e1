/*
 * Shows a banner headed with one of two localised texts, depending on whether the run was won, and
 * passes back the banner's own update result each frame.
 */
using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Localization;

namespace DecksAndDungeons.Results.NewCardGet
{
    class NewCardGetmanager
    {
        FancyBanner fancybanner;

        float Delay;
        public NewCardGetmanager(bool WasWin)
        {
            string Gained = Localization.GetText(55);

            if (WasWin == false)
                Gained = Localization.GetText(56);
            fancybanner = new FancyBanner(Gained, WasWin);

        }
        public bool UpdateNewCardGetmanager(float DeltaTime, bool Exiting)
        {
            bool RtrnVal = fancybanner.UpdateFancyBanner(DeltaTime);

            // For the first second the exit request is ignored; after that, every update with
            // Exiting true calls the banner's Exit.
            if (Delay < 1)
            {
                Delay += DeltaTime;
                

                return RtrnVal;
            }
            else
            {
                if (Exiting == true)
                    fancybanner.Exit();
            }

            return RtrnVal;
        }

        public void DrawNewCardGetmanager()
        {
            fancybanner.DrawFancyBanner(new Vector2(0, -40));
        }
    }
}
