/*
 * Builds and runs one page of the demo-end sequence, picked by index. Page 0 thanks the player and
 * page 1 lists full-game features. Any higher index adds a community button, a wishlist link and a
 * close button. The update returns true when the page is dismissed, which its owner uses to move
 * to the next page, while link clicks open the browser instead. Timer gates dismissal so a page
 * cannot be skipped in its first second.
 */
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Input;

namespace DecksAndDungeons.DEMOComplete
{
    class DemoScreen
    {
        DemoBanner demobanner;
        /// <summary>
        /// Starts at 0 and only grows, except that it is pushed back to 0.6 after a link click.
        /// </summary>
        float Timer;
        DiscordButton discordbutton;
        WishListLink wishlist;

        CloseButton close;

        SimpleTextHandler texthandler;
        ScreenHeading screenheading;
        public DemoScreen(int ScreenIndex)
        {
            demobanner = new DemoBanner(ScreenIndex);
            float textscale = RenderMath.GetPixelSizeBestMatch(2);
            string thetext = "";


            // Only the default branch creates discordbutton, wishlist and close, so the update and
            // draw methods null-check them.
            switch (ScreenIndex)
            {
                case 0:
                    thetext = "Thanks for playing!";
                    break;
                case 1:
                    thetext = "The full game features:~" +
                        "~> Over 150 monsters to hunt." +
                        "~> 80 weapon cards to collect." +
                        "~> Rule Modifiers, Monster Buffs, Relics." +
                        "~>PVP, with Dungeon Builder.";

                    break;
                default:
                    thetext = "Add us to your wishlist! Or join our discord!";
                    discordbutton = new DiscordButton();
                    // The two links sit at half and one and a half times centrepointX, on either
                    // side of it, both at y 620.
                    discordbutton.vLocation = new Vector2(DungeonGen.Layouts.Sample.centrepointX *0.5f, 620);

                    wishlist = new WishListLink();
                    wishlist.vLocation = new Vector2(DungeonGen.Layouts.Sample.centrepointX * 1.5f, 620);

                    close = new CloseButton();
                    close.scale = RenderMath.GetPixelSizeBestMatch(1f);
                    break;
            }

            texthandler = new SimpleTextHandler(thetext, true, 0.8f, textscale);

            screenheading = new ScreenHeading("DECKS & DUNGEONS", DungeonGen.Layouts.Sample.centrepointX * 0.5f, false);
        }

        public bool UpdateDemoScreen(Player player, float DeltaTime)
        {
            Timer += DeltaTime;
            // Text is advanced at double the frame time and recoloured gold every frame.
            texthandler.UpdateSimpleTextHandler(DeltaTime * 2);
            texthandler.paragraph.linemaker.SetAllColours(ColourData.Gold);

            bool mouseover = false;

            if(discordbutton != null)
            {
                if(discordbutton.UpdateDiscordButton(DeltaTime, player))
                {
                    AppStoreLinker.LaunchBrowser("https://discordapp.com/invite/example");
                    // With Timer at 0.6, at least another 0.4 s must pass before the Timer > 1
                    // check lets a dismissal through, so the click that opened the link cannot
                    // also close the page.
                    Timer = 0.6f;
                }

                mouseover = discordbutton.MouseOver;
            }

            if (wishlist != null)
            {
                if (wishlist.UpdateWishListLink(player,DeltaTime))
                {
                    AppStoreLinker.LaunchBrowser("https://store.steampowered.com/app/1301710/Decks_and_Dungeons/");
                    Timer = 0.6f;
                }

                mouseover = mouseover || wishlist.MouseOver;
            }

            // Dismissal is blocked while the mouse hovers either link. When a close button exists,
            // only it can dismiss the page; otherwise a tap (first tap X above 0) or
            // CardCycle_Left does.
            if(Timer > 1f && mouseover == false)
            {
                if(close != null)
                {
                    return close.UpdateCloseButton(Vector2.Zero, player);
                }
                else if (player.player.touchinput.MultiTouchTapArray[0].X > 0f ||player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.CardCycle_Left])
                {
                    return true;
                }
            }

            return false;
        }

        public void DrawDemoScreen()
        {
            demobanner.DrawDemoBanner();


            if(discordbutton != null)
            {
                discordbutton.DrawDiscordButton();
            }

            if(wishlist != null)
            {
                wishlist.DrawWishListLink();
            }

            if(close != null)
            {
                close.DrawCloseButton(Vector2.Zero, 1f);
            }

            texthandler.DrawSimpleTextHandler(new Vector2(DungeonGen.Layouts.Sample.centrepointX, 500), 1f, true);
        }
    }
}
