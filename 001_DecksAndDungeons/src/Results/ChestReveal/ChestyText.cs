/*
 * Shows the coins earned in the loot vault as a localised label in a text box, which the owner
 * updates and draws each frame at a fixed screen position; building it consumes that counter.
 */
using DecksAndDungeons.Cards;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;

namespace DecksAndDungeons.Results.ChestReveal
{
    class ChestyText
    {
        SimpleTextBox textbox;
        public ChestyText(Player player)
        {
           // Text scale is 3, except in the premium PC build, which picks a pixel-matched size.
           float Scale = 3;

            if (DebugFlags.IsPremiumPCVersion == true)
            {
                Scale = RenderMath.GetPixelSizeBestMatch(2);
            }

            textbox = new SimpleTextBox(Localization.GetText(1086) +": " + player.livestats.coinsEarnedInLootVault, 150, true, Scale);

            // Resets the vault coin counter once its value is in the label, so a second instance
            // built afterwards would show zero.
            player.livestats.coinsEarnedInLootVault = 0;


            

        }


        public void UpdateChestyText(float DeltaTime, Player player)
        {
            textbox.UpdateSimpleTextBox(DeltaTime, player);
        }

        public void DrawChestyText()
        {
            textbox.DrawSimpleTextBox(new Vector2(900,550));
        }


    }
}
