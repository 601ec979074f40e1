/*
 * Drives SpringUI_Main frame by frame with fed touch input to check which page a tap on the main
 * panel opens. OpenOnAbout sets the UI up with About and one other category, forces the About page
 * on opening, and runs frames until it shows. TapSecondButton then taps the other category's
 * button. Each test builds a new Player and SocialManagerMain and calls SetUpSpringUI again before
 * reading SpringUI_Main.Instance.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using GalvoVio;
using Spring.Comms;
using Spring.UI;
using Xunit;
using SocialManagerMain = BrasaVel.SocialManagerMain;

namespace Tests.SpringUI
{
    public class PanelTests
    {
        /// <summary>
        /// Runs one frame of 1/60 s with the given touches; passing no touches gives an empty
        /// collection. The out values are not checked, and the back flag starts false on every
        /// frame.
        /// </summary>
        static void RunFrame(SpringUI_Main ui, GalvoVio.Player.Player player, SocialManagerMain socialmanager, params TouchLocation[] touches)
        {
            player.touchinput.SetTouchInput(new TouchCollection(touches));
            bool closed, forcedOff, back = false;
            ui.Update(player, 1f / 60f, socialmanager, out closed, ref back, out forcedOff);
        }

        static void RunUntil(SpringUI_Main ui, GalvoVio.Player.Player player, SocialManagerMain socialmanager, SubPanelState state)
        {
            // Runs at most 300 frames, five seconds at 1/60 s, then stops whether or not the state
            // was reached; callers assert afterwards.
            for (int i = 0; i < 300 && ui.GetState() != state; i++)
            {
                RunFrame(ui, player, socialmanager);
            }
        }

        static SpringUI_Main OpenOnAbout(SpringUI_Category secondCategory, GalvoVio.Player.Player player, SocialManagerMain socialmanager)
        {
            SpringUI_Main.SetUpSpringUI(new SpringFont(), null, new List<SocialType>(), new List<SpringUI_Category> { SpringUI_Category.About, secondCategory }, new List<SocialType>(), SocialType.HybridAldeZo);
            SpringUI_Main ui = SpringUI_Main.Instance;
            // Set before InitPanels and the frame loop, so the opening that follows goes straight
            // to ABOUT.
            ui.ForceToThisOnNextOpen(SubPanelState.ABOUT);
            ui.InitPanels(socialmanager);
            RunUntil(ui, player, socialmanager, SubPanelState.ABOUT);
            Assert.Equal(SubPanelState.ABOUT, ui.GetState());
            return ui;
        }

        // The main panel's buttons run down from under its header: About first, then the second
        // category's first page.
        static void TapSecondButton(SpringUI_Main ui, GalvoVio.Player.Player player, SocialManagerMain socialmanager)
        {
            // Centred across the panel; y is the header height plus two 60 steps.
            Vector2 button = new Vector2(SpringUI_Main.MainPanelWidth * 0.5f, SpringUI_Info.HeaderPanelHeight + 60f + 60f);
            // A press frame followed by a release frame at the same point makes one tap.
            RunFrame(ui, player, socialmanager, new TouchLocation(1, TouchLocationState.Pressed, button));
            RunFrame(ui, player, socialmanager, new TouchLocation(1, TouchLocationState.Released, button));
        }

        [Fact]
        public void OpenedOnAPageATapOnAMainPanelButtonShowsThatButtonsPage()
        {
            SocialManagerMain socialmanager = NewSocialManager();
            GalvoVio.Player.Player player = new GalvoVio.Player.Player(0);
            SpringUI_Main ui = OpenOnAbout(SpringUI_Category.YourAccount, player, socialmanager);

            TapSecondButton(ui, player, socialmanager);
            RunUntil(ui, player, socialmanager, SubPanelState.SOCIAL_LOGIN);

            Assert.Equal(SubPanelState.SOCIAL_LOGIN, ui.GetState());
        }

        [Fact]
        public void APageNeedingSignInShowsTheSignInPageToAPlayerNotSignedIn()
        {
            SocialManagerMain socialmanager = NewSocialManager();
            GalvoVio.Player.Player player = new GalvoVio.Player.Player(0);
            SpringUI_Main ui = OpenOnAbout(SpringUI_Category.Friends, player, socialmanager);

            TapSecondButton(ui, player, socialmanager);
            // The test expects FRIENDS_LIST never to show: the loop runs all 300 frames and the UI
            // stays on SOCIAL_LOGIN because the player is not signed in.
            RunUntil(ui, player, socialmanager, SubPanelState.FRIENDS_LIST);

            Assert.Equal(SubPanelState.SOCIAL_LOGIN, ui.GetState());
        }

        static SocialManagerMain NewSocialManager()
        {
            return new SocialManagerMain(true, SocialType.HybridAldeZo, false, "cloudsave", true);
        }
    }
}
