/*
 * Lets the player choose a monster from the collection and start tracking it. Each update reads
 * the collection's pick, which is CharacterType.Count when nothing was picked that frame. On a
 * real pick it brightens the start button and rebuilds the description panel. Update returns true
 * when the close button is pressed or tracking starts, and TrackerViewManager then slides the
 * selector away.
 */
namespace DecksAndDungeons.Tracker.TrackerScreenUI
{
    using System.Linq;
    using DecksAndDungeons.Characters;
    using DecksAndDungeons.Collection.Selected;
    using DecksAndDungeons.Collection;
    using DecksAndDungeons.GenericUI;
    using DecksAndDungeons.PlayerDir;
    using DecksAndDungeons.Tutorials;
    using Microsoft.Xna.Framework;
    using GalvoVio.Buttons;
    using GalvoVio.Localization;
    using Microsoft.Xna.Framework.Input;
    using DecksAndDungeons.PlayerDir.Tracker;
    class TrackThisSelector
    {
        SelectedPanel selectedpanal;
        MonsterCollectionMain monstercollection;
        CloseButton close;
        TextButton starttracking;

        SelectedMonsterPanel selectedmonsterpanel;
        CharacterType SelectedCharacter;

        public TrackThisSelector(Player player)
        {
            close = new CloseButton();
            monstercollection = new MonsterCollectionMain(player, true);

            starttracking = new TextButton( Localization.GetText(812), 250);
            starttracking.vLocation = new Vector2( 890,650);

            // Half alpha marks the button as unusable until a monster is picked. Pressing it
            // before then does nothing, because SelectedCharacter is still Count.
            starttracking.SetLockedAlpha(0.5f);

            selectedmonsterpanel = new SelectedMonsterPanel(CharacterType.Count);
            SelectedCharacter = CharacterType.Count;

        }

        public bool UpdateTrackThisSelector(float DeltaTime, Player player, Vector2 Offset)
        {
            // Shifted one screen width to the right. The selector is therefore on screen only when
            // the caller's offset is -1024, which means its lerper is at -1.
            Offset.X += 1024;

            CharacterType c = monstercollection.UpdateMonsterCollectionMain(DeltaTime, player, ref selectedpanal);

            if (c != CharacterType.Count)
            {
                SelectedCharacter = c;

                starttracking.SetLockedAlpha(1.0f);

                selectedmonsterpanel = new SelectedMonsterPanel(SelectedCharacter);

            }

            // Close is checked before the start button, so a close press in the same frame takes
            // priority.
            if (close.UpdateCloseButton(Offset, player))
            {
                return true;
            }


            if (starttracking.UpdateTextButton(player, Offset, DeltaTime))
            {
                if (SelectedCharacter != CharacterType.Count)
                {
                    // Starts a medium den hunt for the picked monster and saves the player before
                    // returning true.
                    player.trackerinfo.StartTracking(SelectedCharacter, DenSize.Medium, player);
                    player.SaveThisPlayer();
                    return true;
                }
            }




            if (selectedmonsterpanel != null)
            {
                selectedmonsterpanel.UpdateSelectedMonsterPanel(DeltaTime, player);
            }

            return false;
        }

        public void DrawTrackThisSelector(Vector2 Offset)
        {
            Offset.X += 1024;

            monstercollection.DrawMonsterCollectionMain(Offset);

            starttracking.DrawTextButton(Offset, 1.0f);

            if (selectedmonsterpanel != null)
            {
                selectedmonsterpanel.DrawSelectedMonsterPanel(Offset);
            }

            close.DrawCloseButton(Offset, 1.0f);

           

        }




    }
}
