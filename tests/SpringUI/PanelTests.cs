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
        static void RunFrame(SpringUI_Main ui, GalvoVio.Player.Player player, SocialManagerMain socialmanager, params TouchLocation[] touches)
        {
            player.touchinput.SetTouchInput(new TouchCollection(touches));
            bool closed, forcedOff, back = false;
            ui.Update(player, 1f / 60f, socialmanager, out closed, ref back, out forcedOff);
        }

        static void RunUntil(SpringUI_Main ui, GalvoVio.Player.Player player, SocialManagerMain socialmanager, SubPanelState state)
        {
            for (int i = 0; i < 300 && ui.GetState() != state; i++)
            {
                RunFrame(ui, player, socialmanager);
            }
        }

        [Fact]
        public void OpenedOnAPageATapOnAMainPanelButtonShowsThatButtonsPage()
        {
            SpringUI_Main.SetUpSpringUI(new SpringFont(), null, new List<SocialType>(), new List<SpringUI_Category> { SpringUI_Category.About, SpringUI_Category.YourAccount }, new List<SocialType>(), SocialType.HybridAldeZo);
            SocialManagerMain socialmanager = NewSocialManager();
            GalvoVio.Player.Player player = new GalvoVio.Player.Player(0);
            SpringUI_Main ui = SpringUI_Main.Instance;

            ui.ForceToThisOnNextOpen(SubPanelState.ABOUT);
            ui.InitPanels(socialmanager);
            RunUntil(ui, player, socialmanager, SubPanelState.ABOUT);
            Assert.Equal(SubPanelState.ABOUT, ui.GetState());

            // The main panel's buttons run down from under its header: About, then Social login.
            Vector2 socialLoginButton = new Vector2(SpringUI_Main.MainPanelWidth * 0.5f, SpringUI_Info.HeaderPanelHeight + 60f + 60f);
            RunFrame(ui, player, socialmanager, new TouchLocation(1, TouchLocationState.Pressed, socialLoginButton));
            RunFrame(ui, player, socialmanager, new TouchLocation(1, TouchLocationState.Released, socialLoginButton));
            RunUntil(ui, player, socialmanager, SubPanelState.SOCIAL_LOGIN);

            Assert.Equal(SubPanelState.SOCIAL_LOGIN, ui.GetState());
        }

        static SocialManagerMain NewSocialManager()
        {
            return new SocialManagerMain(true, SocialType.HybridAldeZo, false, "cloudsave", true);
        }
    }
}
