/*
 * Shows the Gonky character with a localized message, using a different text when the player did
 * not compete. HasUpdated reports that it has been updated at least once. Update and draw simply
 * pass through to the character manager, which is drawn at (100, 600).
 */
using DecksAndDungeons.GenericUI.CharacterAndText;
using Microsoft.Xna.Framework;
using GalvoVio.Localization;

namespace DecksAndDungeons.PVPMainMenu.Rewards
{
    class GotStuff
    {
        public bool HasUpdated;
        CharacterAndTextManager charcter;
        public GotStuff(bool DidNotCompete = false)
        {
            string text = Localization.GetText(995);
            if (DidNotCompete)text = Localization.GetText(959);
            charcter = new CharacterAndTextManager(Characters.CharacterType.Gonky, 
                text , 0.7f, GameFlags.GetTextBubbleSize(true));
        }
        public void UpdateGotStuff(Player player, float DeltaTime)
        {
            
            charcter.UpdateCharacterAndTextManager(DeltaTime, true);
            // Stays true after the first update, since nothing here resets it.
            HasUpdated = true;
        }
        public void DrawGotStuff()
        {
            charcter.DrawCharacterAndTextManager(new Vector2(100, 600), AssetContainer.pointspritebatch03, false);
        }
    }
}
