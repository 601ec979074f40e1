/*
 * Shows the Gonky character with a text bubble that slides in from the left. The constructor
 * passes the player's Gonky text counter by reference to pick the text. Update advances the slide
 * and the text, and draw places the character by the slide value. SunRise replaces the text box
 * with a fixed line.
 */
using DecksAndDungeons.Characters;
using DecksAndDungeons.GenericUI.CharacterAndText;
using Microsoft.Xna.Framework;
using GalvoVio.Localization;

namespace DecksAndDungeons.NightTime
{
    class GonkySaysHello
    {
        CharacterAndTextManager characterandtext;
        GalvoVio.LerpHandler_Float lerper;
        public GonkySaysHello (Player player)
        {
            lerper = new GalvoVio.LerpHandler_Float();
            lerper.SetLerp(true, -1f, 0f, 3f, false);

            characterandtext = new CharacterAndTextManager(CharacterType.Gonky, GonkyText.GetGonkyText(ref player.stats.GonkyTextCounter), 0.4f, GameFlags.GetTextBubbleSize(true), false);

        }
        public void SunRise ()
        {
            characterandtext = new CharacterAndTextManager(CharacterType.Gonky, Localization.GetText(210), 0.3f, GameFlags.GetTextBubbleSize(true), false);
        }
        public void UpdateGonkySaysHello(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            // The text advances only once the slide value is exactly 0.
            characterandtext.UpdateCharacterAndTextManager(DeltaTime, lerper.Value == 0f);
        }
        public void DrawGonkySaysHello()
        {
            // X is 100 + value × 800, so at -1 the character sits at -700, off screen, and at 0 it
            // sits at 100.
            characterandtext.DrawCharacterAndTextManager(new Vector2(100f + lerper.Value * 800f, 650f), AssetContainer.pointspritebatch03, false);
        }
    }
}
