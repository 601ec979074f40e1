/*
 * Runs the settings screen: a main button list plus at most one open sub-screen (sound, credits,
 * manual, language, sign-in/cloud save, or restore purchases). Each frame the button list is
 * updated only while no sub-screen is open. Choosing a button creates the matching sub-screen,
 * which is then updated in place of the list until it reports it is finished. At that point it is
 * set back to null and the button list is rebuilt. Drawing always shows the button list with the
 * open sub-screen, if any, on top.
 */
namespace DecksAndDungeons {
    class SettingsSubManager {
        /// <summary>
        /// Sub-screen fields below: a new one is created only while all of them are null, and the
        /// constructor sets only springUImanager, so at most one is non-null at a time.
        /// </summary>
        private GenericUI.CloseButton back;
        private Settings.SettingsMainButtons settingsmainbuttons;
        private Settings.Credits.CreditsManager creditsmanager;
        private Settings.Sound.SoundManager soundmanager;
        private Settings.Manual.ManualManager manualmanager;
        private SpringUI.SpringUIManager springUImanager;
        private Settings.Restore.RestoreManager restoreManager;
        private Settings.LanguageSelect.LanSelectManager languageselectmanager;


        /// <summary>
        /// When the player must sign in, the constructor selects the SignIn entry and opens the
        /// SpringUI screen immediately. That skips the main list, which stays inactive until the
        /// screen closes. ForceToSignIn is not cleared here.
        /// </summary>
        public SettingsSubManager(Player player) {
            settingsmainbuttons = new Settings.SettingsMainButtons(player);
            back = new GenericUI.CloseButton();
            MakeScreen(player);

            if (player.livestats.ForceToSignIn)
            {
                for (int i = 0; i < settingsmainbuttons.settingss.Length; i++)
                {
                    if (settingsmainbuttons.settingss[i] == Settings.SettingsButton.SignIn)
                    {
                        settingsmainbuttons.Selected = i;
                        springUImanager = new SpringUI.SpringUIManager(player);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the button list with a new instance; it is called each time a sub-screen
        /// closes.
        /// </summary>
        private void MakeScreen(Player player)
        {
            settingsmainbuttons = new Settings.SettingsMainButtons(player);
        }

        /// <summary>
        /// True only when no sub-screen is open; it gates both exiting and handling of the main
        /// buttons.
        /// </summary>
        public bool CanExit()
        {
            if (creditsmanager == null&& springUImanager == null && soundmanager==null && manualmanager==null && languageselectmanager==null && restoreManager==null)
            { return true; }
            return false;
        }

        /// <summary>
        /// Because of the &amp;&amp; short-circuit, the main buttons are not updated while a
        /// sub-screen is open, and StartedExit then stays false. A true result from
        /// UpdateSettingsMainButtons means the selected entry was activated, and the matching
        /// sub-screen is created. The update chain below runs in the same frame, so a new
        /// sub-screen gets its first update immediately.
        /// </summary>
        public void UpdateSettingsManager(float DeltaTime, Player player,out bool StartedExit, Microsoft.Xna.Framework.GraphicsDeviceManager graphics, Microsoft.Xna.Framework.Graphics.GraphicsDevice graphicsDevice, out bool changedlanguage) {
            StartedExit = false;
            changedlanguage = false;
            if (CanExit() && settingsmainbuttons.UpdateSettingsMainButtons(player, DeltaTime, out StartedExit))
            {
                if (settingsmainbuttons.settingss[settingsmainbuttons.Selected] == Settings.SettingsButton.Sound)
                {
                    soundmanager = new Settings.Sound.SoundManager(player);
                }
                else if (settingsmainbuttons.settingss[settingsmainbuttons.Selected] == Settings.SettingsButton.Credits)
                {
                    creditsmanager = new Settings.Credits.CreditsManager(false);
                }
                else if (settingsmainbuttons.settingss[settingsmainbuttons.Selected] == Settings.SettingsButton.Manual)
                {
                    manualmanager = new Settings.Manual.ManualManager();

                }
                else if (settingsmainbuttons.settingss[settingsmainbuttons.Selected] == Settings.SettingsButton.LaunchMenu)
                {
                }
                else if (settingsmainbuttons.settingss[settingsmainbuttons.Selected] == Settings.SettingsButton.Language)
                {
                    languageselectmanager = new Settings.LanguageSelect.LanSelectManager(player);
                }
                else if (settingsmainbuttons.settingss[settingsmainbuttons.Selected] == Settings.SettingsButton.SignIn)
                {
                    bool NewUser =false;
                    // NewUser comes back from GetPixUID; only a new user is sent to the social
                    // login panel when the SpringUI opens.
                    player.socialmanager.GetUser().GetPixUID(out NewUser);
               
                    if (NewUser)
                    {
                        Spring.UI.SpringUI_Main.Instance.ForceToThisOnNextOpen(Spring.UI.SubPanelState.SOCIAL_LOGIN);
                    }
                    springUImanager = new SpringUI.SpringUIManager(player);
                }
                else if (settingsmainbuttons.settingss[settingsmainbuttons.Selected] == Settings.SettingsButton.CloudSave)
                {
                    // The cloud save entry opens the same SpringUI manager as sign-in, but forced
                    // to the cloud save panel.
                    Spring.UI.SpringUI_Main.Instance.ForceToThisOnNextOpen(Spring.UI.SubPanelState.CLOUD_SAVE);
                    springUImanager = new SpringUI.SpringUIManager(player);
                }
                else if (settingsmainbuttons.settingss[settingsmainbuttons.Selected] == Settings.SettingsButton.RestorePurchases)
                {
                    restoreManager = new Settings.Restore.RestoreManager(player);
                }
            }
            if (creditsmanager != null)
            {
                if (creditsmanager.UpdateCreditsManager(player, DeltaTime))
                {
                    creditsmanager = null;
                    MakeScreen(player);
                }

            }
            else if (soundmanager != null)
            {
                if (soundmanager.UpdateSoundManager(player, DeltaTime, graphics, graphicsDevice))
                {
                    soundmanager = null;
                    MakeScreen(player);

                }
            }
            else if (manualmanager != null)
            {
                if (manualmanager.UpdateManualManager(player, DeltaTime))
                {
                    manualmanager = null;
                    MakeScreen(player);

                }
            }
            else if(restoreManager!=null)
            {
                if(restoreManager.UpdateRestoreManager(DeltaTime,player))
                {
                    restoreManager = null;
                    MakeScreen(player);
                }
            }
            else if (springUImanager != null)
            {
                if (springUImanager.UpdateSpringUI(player,DeltaTime))
                {
                    // After a friend battle, closing the SpringUI starts a fade and moves to
                    // FriendMonsterSetUp. springUImanager stays non-null, so CanExit remains false
                    // until this screen is left.
                    if (player.livestats.CameFromFriendBattle)
                    {
                        player.livestats.CameFromFriendBattle = false;
                        Game1.screenfade.BeginFade(true);
                        Game1.SetNextGameState(GAMESTATE.FriendMonsterSetUp);
                    }
                    else
                    {
                        springUImanager = null;
                        MakeScreen(player);
                    }
                }
            }
            else if (languageselectmanager != null)
            {
                // changedlanguage is filled by the language screen on every frame it is open and
                // passed back to the caller. The player is saved only when the screen closes with
                // a change.
                if (languageselectmanager.UpdateLanguageSelectManager(player, DeltaTime,out changedlanguage))
                {
                    languageselectmanager = null;
                    MakeScreen(player);
                    if (changedlanguage)
                    {
                        player.SaveThisPlayer();
                    }
                }
            }
        }

        /// <summary>
        /// The button list is drawn first, under the open sub-screen; since at most one sub-screen
        /// exists, the order of the else-if chain has no effect.
        /// </summary>
        public void DrawSettingsManager()
        {
            settingsmainbuttons.DrawSettingsMainButtons();
            if (creditsmanager != null)
            {
                creditsmanager.DrawCreditsManager();
            }
            else if (soundmanager != null)
            {
                soundmanager.DrawSoundManager();
            }
            else if (manualmanager != null)
            {
                manualmanager.DrawManualManager();
            }
            else if (springUImanager != null)
            {
                springUImanager.DrawSpringUIManager(Microsoft.Xna.Framework.Vector2.Zero);
            }
            else if (restoreManager != null)
            {
                restoreManager.DrawRestoreManager();
            }
            else if (languageselectmanager != null)
            {
                languageselectmanager.DrawLanguageSelectManager();
            }
        }
    }
}
