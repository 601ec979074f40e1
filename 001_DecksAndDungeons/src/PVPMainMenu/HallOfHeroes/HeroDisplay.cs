/*
 * Shows one hall-of-heroes entry: a label with the entry's one-based number beside the hero's
 * profile panel, both placed at Location plus the list's scroll offset. Tapping the panel stores
 * the hero's state in PVPPreviewManager.previewthis and fades to the PVP preview setup.
 */
using DecksAndDungeons;
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.PVPMainMenu.HallOfHeroes
{
    class HeroDisplay
    {
        DecksAndDungeons.PVPMainMenu.ProgressPanel.ProfilePanel profilepanel;
        GenericUI.SimpleTextBox simpletextbox;
        public Vector2 Location;
        DecksAndDungeons.PlayerDir.PVP.CStatus cstate;
        public HeroDisplay(DecksAndDungeons.PlayerDir.PVP.CStatus _cstate, int INDEX)
        {
            cstate = _cstate;


            // INDEX is zero-based, so record 0 is labelled with the number 1.
            string texttodisplay = GalvoVio.Localization.Localization.GetText(1173) + "~~"+ string.Format(GalvoVio.Localization.Localization.GetText(1174), INDEX + 1);


            simpletextbox = new GenericUI.SimpleTextBox(texttodisplay, 200f, false, 3f, true);
            simpletextbox.Location.X = 155;

            profilepanel = new PVPMainMenu.ProgressPanel.ProfilePanel(cstate.Name, cstate.ProfileImage,
                cstate.GetMedal(), cstate.RankForThisOpponent, cstate.ScoreForThisOpponent, -1, -1);
            profilepanel.Location.X = 512;

        }
        public void UpdteHeroDisplay(float DeltaTime, Player player, Vector2 Offset)
        {
            // Location is added to the scroll offset so the panel is updated at the same spot
            // where it is drawn.
            Offset += Location;

            simpletextbox.UpdateSimpleTextBox(DeltaTime, player);




            if (profilepanel.UpdateProfilePanel(DeltaTime, player, Offset))
            {

                // Requiring the fade to be fully clear stops repeated taps from restarting the
                // transition.
                if (Game1.screenfade.fAlpha == 0f)
                {

                    Game1.SetNextGameState(GAMESTATE.PVPPreviewSetUp);
                    PVPPreview.PVPPreviewManager.previewthis = cstate;

                    Game1.screenfade.BeginFade(true);

                }
            }

        }
        public void DrawHeroDisplay(Vector2 Offset)
        {
            Offset += Location;
            simpletextbox.DrawSimpleTextBox(Offset);

            profilepanel.DrawProfilePanel(AssetContainer.pointspritebatch, Offset, false);
        }


    }
}
