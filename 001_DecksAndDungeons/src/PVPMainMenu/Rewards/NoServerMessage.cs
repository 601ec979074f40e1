/*
 * Shows a localized message spoken by the PVP knight character. Update and draw simply pass
 * through to the character-and-text manager, which is drawn at (100, 600).
 */
using DecksAndDungeons.Characters;
using DecksAndDungeons.GenericUI.CharacterAndText;
using Microsoft.Xna.Framework;
using GalvoVio.Localization;


namespace DecksAndDungeons.PVPMainMenu.Rewards
{
    class NoServerMessage
    {

        CharacterAndTextManager charcter;
        public NoServerMessage()
        {
            charcter = new CharacterAndTextManager(CharacterType.PVPKnight,Localization.GetText(994), 0.6f);
        }
            public void UpdateNoServerMessage(float DeltaTime)
        {
            charcter.UpdateCharacterAndTextManager(DeltaTime, true);
        }
        public void DrawNoServerMessage()
        {
            charcter.DrawCharacterAndTextManager(new Vector2(100, 600), AssetContainer.pointspritebatch, false);
        }
    }
}
