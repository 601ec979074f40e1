/*
 * Drives the shopkeeper's dialogue. The constructor chooses lines from the product grid's state,
 * the update advances them on confirms, and AllowShopUpdate tells the shop when the grid and close
 * button may take input. A static flag makes the long introduction play only once for the life of
 * the process. While the dialogue still blocks the shop, a confirm is consumed here so the grid,
 * updated later in the same frame, does not act on it too.
 */
using DecksAndDungeons.Enemy_Data;
using Microsoft.Xna.Framework;
using GalvoVio;
using System;
using System.Collections.Generic;
using DecksAndDungeons.GenericUI.CharacterAndText;
using DecksAndDungeons.GamePlay.SpecialRooms.Shop.ProductGrid;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.Audio;
using DecksAndDungeons.Characters;

namespace DecksAndDungeons.GamePlay.SpecialRooms.Shop
{
    class ShopKeeperThing
    {

        CharacterAndTextManager character;
        SimpleEnemyRenderer simplecharacterrenderer;
        List<string> TextToSay;
        int TextIndex;
        /// <summary>
        /// Static, so it is shared across instances and survives the shopkeeper being rebuilt after
        /// each sale.
        /// </summary>
        static bool HasPlayedIntro = false;
        /// <summary>
        /// Seconds to ignore input after construction.
        /// </summary>
        float Delay;
        public ShopKeeperThing(ProductGridManager productgrid)
        {
            Delay = 0.2f;
            simplecharacterrenderer = new SimpleEnemyRenderer(CharacterType.Hero, true, 0, true);
            simplecharacterrenderer.scale = RenderMath.GetPixelSizeBestMatch(2);
            TextToSay = new List<string>();
            TextIndex = 0;
            // Nothing left to sell gives one line; otherwise the shopkeeper gives a thank-you
            // after a sale, or a welcome plus six intro lines the first time.
            if (productgrid.HasAnythingLeft())
            {
                if (productgrid.HasSoldSomething())
                {
                    TextToSay.Add("Thanks for making a purchase!");
                }
                else
                {
                    TextToSay.Add("Welcome to my shop!");
                    if (HasPlayedIntro == false)
                    {
                        HasPlayedIntro = true;
                        TextToSay.Add("Having a shop here might seem unorthodox.");
                        TextToSay.Add("But, to make money selling weapons...");
                        TextToSay.Add("Take your shop to where people are fighting!");
                        TextToSay.Add("Obviously I dont want the world to end.");
                        TextToSay.Add("But there is no harm in making a bit of money along the way!");
                        TextToSay.Add("Buy something! It's going to really help you out.");
                    }
                }
            }
            else
            {
                TextToSay.Add("I have nothing left to sell!");
            }
           
            // The first line is shown at once; later lines come from NewLine.
            character = new CharacterAndTextManager(CharacterType.Milla, TextToSay[0], 0.45f, -1f, false);
            character.simplecharacterrenderer.scale = RenderMath.GetPixelSizeBestMatch(2);
        }
        void NewLine()
        {
            TextIndex++;
            if (TextIndex < TextToSay.Count)
            {
                character.StartNewTextBox(TextToSay[TextIndex], -1, false);
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.PopClick, -0.5f, 0.3f);
            }
            else
            {
                // A one-line dialogue keeps its box open after the last confirm, while longer ones
                // close it.
                if (TextToSay.Count > 1)
                {
                    character.DeactivateTextBox(true);
                }
            }

        }

        public void ShutUp()
        {
            character.DeactivateTextBox(true);
        }

        public void UpdateShopKeeperThing(float DeltaTime, Player player)
        {
            if (Delay > 0)
            {
                Delay -= DeltaTime;
            }
            else
            {
                // A button press or a released tap (positive X) counts as a confirm.
                if (player.inputmap.PressedThisFrame[0] || player.player.touchinput.ReleaseTapArray[0].X > 0)
                {
                    if (character.TryToCompleteParagraphe())
                    {
                        if (AllowShopUpdate() == false)
                        {
                            // Clearing the press and pushing the tap X to -10000 hides this input
                            // from the rest of the frame.
                            player.inputmap.PressedThisFrame[0] = false;
                            player.player.touchinput.ReleaseTapArray[0].X = -10000;

                        }
                        NewLine();
                    }

                }
            }

            
            character.UpdateCharacterAndTextManager(DeltaTime, true);
        }

        public bool AllowShopUpdate()
        {
            // True when every line has been passed, or there is only one line, and the character
            // manager reports complete; with seven intro lines it stays false until TextIndex
            // reaches 7.
            return (TextIndex >= TextToSay.Count || TextToSay.Count == 1) && character.IsComplete();
        }

        public void DrawShopKeeperThing()
        {
            // A standing sprite is drawn below screen centre and the talking character above it,
            // cropped to a 33-unit-high source rectangle.
            simplecharacterrenderer.DrawSimpleEnemyRenderer(new Vector2(512, 384 + 80 * character.simplecharacterrenderer.scale * Galvovio.ScreenRatioUpwardsMultiplier.Y), AssetContainer.pointspritebatch03);
            character.simplecharacterrenderer.DrawRect.Height = 33;
            character.DrawCharacterAndTextManager(new Vector2(512, 384 -57 * character.simplecharacterrenderer.scale * Galvovio.ScreenRatioUpwardsMultiplier.Y), AssetContainer.pointspritebatch03, false);
        }
    }
}
