/*
 * Runs the collection screen, which switches between a monster view and a card view that share one
 * detail panel. Input is handled only while the screen fade is fully clear. The tab buttons or the
 * card-cycle left/right buttons swap views, and each swap builds a fresh view and slides any open
 * panel off. The active view receives the panel by reference and may replace it. The close button
 * queues the home-house state and starts a fade. Drawing goes background, active view, blackout,
 * heading, close button and tabs, with the panel drawn last so it sits on top.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using DecksAndDungeons.GenericUI;
using GalvoVio;
using Buttons = GalvoVio.Buttons;
using Localization = GalvoVio.Localization;

namespace DecksAndDungeons.Collection
{
    class CollectionManager
    {
        TitleScreen.BGImage bgimage;

        TextButton Monsters;
        TextButton Cards;


        CloseButton close;

        ScreenHeading heading;

        /// <summary>
        /// Picks the view that is updated and drawn; the card view is built only inside
        /// FlipToTheCards, in the same call that clears this flag.
        /// </summary>
        bool IsMonsters;



        BlackOut blackout;

        MonsterCollectionMain monstercollection;


        DeckCollectionManager deckscollectionmanager;


        /// <summary>
        /// Owned here but created by the active view through the ref parameter; it stays null until
        /// something is first selected.
        /// </summary>
        Collection.Selected.SelectedPanel selectedpanel;

        Buttons.ButtonRepeater Categoryrepeater;




        public CollectionManager(Player player)
        {
            blackout = new BlackOut(120f);
            blackout.SetAlpha(0.8f);

            bgimage = new TitleScreen.BGImage();
            bgimage.SetAllColours(0.1f, 0.1f, 0.8f);

            heading = new ScreenHeading(Localization.Localization.GetText(Localization.TextEnum.COLLECTIONTITLE), 256f, false);

            Cards = new TextButton(Localization.Localization.GetText(Localization.TextEnum.COLLECTIONCARDS), 150f);

            Monsters = new TextButton(Localization.Localization.GetText(Localization.TextEnum.COLLECTIONMONSTERS), 150f);
            Monsters.vLocation = new Vector2(800f, 80f);
            Cards.vLocation = new Vector2(650f, 80f);

            close = new CloseButton();

            IsMonsters = true;

            monstercollection = new MonsterCollectionMain(player, false, false);

            Categoryrepeater = new Buttons.ButtonRepeater();

        }



        public void UpdateCollectionManager(Player player, float DeltaTime)
        {


            // While any fade is in progress, including the one started by closing, nothing on the
            // screen reacts.
            if (Game1.screenfade.fAlpha == 0f)
            {




                // Tapping the tab that is already active does nothing.
                if (Monsters.UpdateTextButton(player, Vector2.Zero, DeltaTime) && IsMonsters == false)
                {
                    FlipToTheMonsters(player);
                }



                Buttons.DirectionPressed D;

                bool IsRepeat = Categoryrepeater.UpdateMenuRepeats(DeltaTime, out D, false, false, player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.CardCycle_Left],
                    player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.CardCycle_Right]);


                if (IsRepeat)
                {
                    // Right goes to Monsters and Left goes to Cards, matching the tabs, with Cards
                    // at x 650 and Monsters at x 800.
                    if (D == Buttons.DirectionPressed.Right)
                    {
                        if (IsMonsters == false)
                        {
                            FlipToTheMonsters(player);
                        }

                    }else if (D == Buttons.DirectionPressed.Left)
                    {
                        if (IsMonsters == true)
                        {
                            FlipToTheCards(player);
                        }

                    }

                }




                if (Cards.UpdateTextButton(player, Vector2.Zero, DeltaTime) && IsMonsters == true)
                {
                    FlipToTheCards(player);
                }

                if (IsMonsters == true)
                {
                    monstercollection.UpdateMonsterCollectionMain(DeltaTime, player, ref selectedpanel);
                }
                else
                {
                    deckscollectionmanager.UpdateDeckCollectionManager(DeltaTime, player, ref selectedpanel);
                }

                if (selectedpanel != null)
                {
                    selectedpanel.UpdateSelectedPanel(DeltaTime);
                }

                // Closing takes effect once the fade completes, because input stops as soon as the
                // fade alpha leaves zero.
                if (close.UpdateCloseButton(Vector2.Zero, player))
                {

                    Game1.SetNextGameState(GAMESTATE.HomeHouseSetUp);
                    Game1.screenfade.BeginFade(true);

                }
            }
        }



        private void FlipToTheMonsters(Player player)
        {
            IsMonsters = true;

            // A new view is built on every switch, so it always starts from its initial state.
            monstercollection = new MonsterCollectionMain(player, false, false);

            if(selectedpanel != null)
            {
                selectedpanel.LerpOff();
            }


            Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.ClickOne, 0f, 1f, 0f);

        }


        private void FlipToTheCards(Player player)
        {



            Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.ClickOne, 0f, 1f, 0f);
            IsMonsters = false;

            if (selectedpanel != null)
            {
                selectedpanel.LerpOff();
            }

            // The card view is rebuilt on every switch, recounting the unlocked cards.
            deckscollectionmanager = new DeckCollectionManager(player);

        }




        public void DrawCollectionManager()
        {
            bgimage.DrawBGImage();


            if (IsMonsters == true)
            {
                monstercollection.DrawMonsterCollectionMain(Vector2.Zero);
            }
            else
            {
                deckscollectionmanager.DrawDeckCollectionManager();
            }


            // The blackout is drawn over the view but under the heading, tabs and panel.
            blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch03);


            heading.DrawScreenHeading(new Vector2(192f, 80f), 1f);


            close.DrawCloseButton(Vector2.Zero, 1f);


            // The inactive tab is drawn at 0.4 alpha.
            float alpha = 1f;
            if (IsMonsters == false)
            {
                alpha = 0.4f;
            }
            Monsters.DrawTextButton(Vector2.Zero, alpha);

            alpha = 1f;
            if (IsMonsters == true)
            {
                alpha = 0.4f;
            }
            Cards.DrawTextButton(Vector2.Zero, alpha);

            if (selectedpanel != null)
            {
                selectedpanel.DrawSelectedPanel();
            }

        }
    }
}
