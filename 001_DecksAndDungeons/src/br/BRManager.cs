/*
 * Plays a short scripted scene that grants a Cosmo pet and then offers a rate prompt. The
 * constructor gives the reward: it sets the player's BR stat and adds the pet to the basement
 * before any dialogue runs. Taps step through the character's dialogue. On the third advance a
 * reward view takes over, with a spinning effect and a pop-scaled Cosmo, until a tap slides it
 * away. From the fourth advance on, two buttons slide in. Rate opens the app store and swaps the
 * buttons for a close button. The other button, or that close button, saves and heads to overworld
 * setup.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GenericUI.CharacterAndText;
using GalvoVio.Lerp;
using GalvoVio;
using Localization = GalvoVio.Localization;
using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;
using DecksAndDungeons.Cards;
using DecksAndDungeons.TitleScreen;
using DecksAndDungeons.Enemy_Data;

namespace DecksAndDungeons.br
{
    class BRManager
    {
        private ScreenHeading header;
        private BGImage bgimage;
        private CharacterAndTextManager character;
        /// <summary>
        /// Counts dialogue advances. Values 1 to 4 pick the next line, 3 also opens the reward
        /// view, and from 4 on the buttons are active.
        /// </summary>
        private int TextIndex;
        private PopLerper poppy;
        private bool ShowingReward;
        private SpinnyStuff spinner;
        private SimpleTextBox textbox;
        
        /// <summary>
        /// tblerper slides the reward text box; TBExitlerper slides the whole reward view sideways
        /// once TBExiting is set.
        /// </summary>
        private LerpHandler_Float tblerper;
        private LerpHandler_Float TBExitlerper;
        private bool TBExiting;
        private CloseButton close;
        private TextButton Rate;
        private TextButton NoThinks;

        /// <summary>
        /// At 0, Rate and NoThinks are in place and clickable. At 1 they are off to the side, and
        /// the close button, if it has been created, is in place.
        /// </summary>
        private LerpHandler_Float Buttonlerper;
        public SimpleEnemyRenderer simplecharacterrenderer;
        

        public BRManager( Player player )
        {
            Rate = new TextButton( Localization.Localization.GetText( 1314 ), 230 );
            NoThinks = new TextButton( Localization.Localization.GetText( 1315 ), 230 );

            Rate.vLocation = new Vector2( 850, 650 );
            NoThinks.vLocation = new Vector2( 600, 650 );
            Buttonlerper = new LerpHandler_Float();
            Buttonlerper.SetLerp( true, 1, 0, 3 );
            character = new CharacterAndTextManager( CharacterType.Gonky, Localization.Localization.GetText( 1316 ), 0.7f,GameFlags.GetTextBubbleSize(),false );
        
            // Both the stat and the pet are applied here, so constructing this screen grants the
            // reward even if the dialogue is never finished.
            player.stats.BR = true;
            player.petmonsters.AddMonsterPetToBasement( CharacterType.Cosmo, 3);

            bgimage =  new BGImage();
            tblerper = new LerpHandler_Float();
            tblerper.SetLerp( true, 1, 0, 3 );
            simplecharacterrenderer = new SimpleEnemyRenderer( CharacterType.Cosmo, true, 3 );


            bgimage.SetAllColours( new Vector3( 0.4f, 0, 1 ) );
            header = new ScreenHeading( Localization.Localization.GetText( 1317 ), 1024, false );

            poppy = new PopLerper( 0, 1.5f, 1, 0.4f, 0.2f );
            textbox = new SimpleTextBox( Localization.Localization.GetText( 1318 ), 800, true, 3, true );
            spinner = new SpinnyStuff( RarityType.Legendary, true, false );
            spinner.StartFlip();
            TBExitlerper = new LerpHandler_Float();
            TBExitlerper.SetLerp( true, 0, -1, 3 );
        }


        public void UpdateBRManager( float DeltaTime, Player player )
        {

            // The shared title-screen particles keep moving in both phases.
            TitleScreenManager.upwardsparticles.UpdateUpwardsParticles( DeltaTime, true );

            if ( ShowingReward )
            {
                spinner.UpdateSpinnySTuff( DeltaTime );
                poppy.OnUpdate( DeltaTime );
                simplecharacterrenderer.UpdateSimpleEnemyRenderer(DeltaTime);
                textbox.UpdateSimpleTextBox( DeltaTime, player );
                tblerper.UpdateLerpHandler( DeltaTime );

                // A tap starts the slide-out only after the pop animation has finished; TBExiting
                // then stays set.
                if ( poppy.HasCompleted && player.player.touchinput.ReleaseTapArray[0].X > 0)
                {
                    TBExiting = true;

                }

                if ( TBExiting )
                {
                    TBExitlerper.UpdateLerpHandler( DeltaTime );

                    // When the slide-out completes, the dialogue phase resumes, already showing
                    // the line started in case 3.
                    if ( TBExitlerper.IsComplete() )
                    {
                        ShowingReward = false;
                    }



                }




            } else
            {

                character.UpdateCharacterAndTextManager( DeltaTime, true );


                // A tap advances only when TryToCompleteParagraphe returns true. The switch has no
                // case past 4, so later taps only raise TextIndex.
                if ( player.player.touchinput.ReleaseTapArray[0].X > 0 && character.TryToCompleteParagraphe() )
                {
                    TextIndex++;

                    switch ( TextIndex )
                    {

                        case 1:
                            character.StartNewTextBox( Localization.Localization.GetText( 1319 ) );

                            break;

                        case 2:
                            character.StartNewTextBox( Localization.Localization.GetText( 1320 ) );
                            break;


                        case 3:
                            ShowingReward = true;
                            character.StartNewTextBox( Localization.Localization.GetText( 1321 ) );
                            break;

                        case 4:
                            character.StartNewTextBox( Localization.Localization.GetText( 1322 ) );
                            break;


                    }
                }


            }

            // Runs in either phase once TextIndex reaches 4.
            if ( TextIndex >= 4 )
            {
                Buttonlerper.UpdateLerpHandler( DeltaTime );

                // The buttons respond only when fully in place, so a press during the slide is
                // ignored.
                if ( Buttonlerper.Value == 0 )
                {
                    if ( Rate.UpdateTextButton( player, Vector2.Zero, DeltaTime ) )
                    {
                        AppStoreLinker.OpenAppStore( ExternalLinks.IPhoneApp, true );
                        // Sliding the buttons away and creating the close button hands control to
                        // the close check below.
                        Buttonlerper.SetLerp( false, 0, 1, 3,true );
                        character.StartNewTextBox( Localization.Localization.GetText( 1323 ) );
                        close = new CloseButton();


                    }

                    if ( NoThinks.UpdateTextButton( player, Vector2.Zero, DeltaTime ) )
                    {
                        Game1.SetNextGameState( GAMESTATE.OverWorldSetUp );
                        Game1.screenfade.BeginFade( true );
                        Buttonlerper.SetLerp( false, 0, 1, 3,true );
                        player.SaveThisPlayer( false, false );
                    }

                }

                // Close is checked only when the buttons are fully out, and its (0, 100) offset
                // matches where it is drawn at that point.
                if ( close != null )
                {
                    if ( Buttonlerper.Value == 1 )
                    {
                        if ( close.UpdateCloseButton( new Vector2( 0, 100 ), player ) )
                        {
                            Game1.SetNextGameState( GAMESTATE.OverWorldSetUp );

                            player.SaveThisPlayer( false, false );
                            Game1.screenfade.BeginFade( true );
                        }
                    }
                }

            }
        }





        public void DrawBRManager()
        {
            bgimage.DrawBGImage();
            TitleScreenManager.upwardsparticles.DrawUpwardsParticles( Vector2.Zero, AssetContainer.pointspritebatch );
            header.DrawScreenHeading( new Vector2( 512, 80 ),AssetContainer.pointspritebatch05 );

            if ( ShowingReward )
            {
                // ExitOffset is horizontal: a lerp value of -0.5 moves the reward view 512 pixels
                // left.
                Vector2 ExitOffset = TBExitlerper.Value * 1024 * new Vector2( 1, 0 );

                // The spinner and the pet draw only once the pop value is above 0. The pet is
                // scaled to five times that value, so at pop 1 it draws at scale 5.
                if ( poppy.CurrentValue > 0 )
                {
                    spinner.DrawSpinnySTuff( ExitOffset + Galvovio.ReferenceScreenRes* 0.5f, 2 );
                    simplecharacterrenderer.scale = poppy.CurrentValue*5;
                    simplecharacterrenderer.DrawSimpleEnemyRenderer(ExitOffset + Galvovio.ReferenceScreenRes* 0.5f,AssetContainer.pointspritebatch03 );
                }
                // The text box drops 400 pixels for each unit of tblerper. Returning here hides
                // the dialogue, the buttons and the close button while the reward shows.
                textbox.DrawSimpleTextBox( ExitOffset + new Vector2( 512, 650 ) + tblerper.Value * 400 * new Vector2( 0, 1 ), 3 );
                return;

            }
            else
            {
                character.DrawCharacterAndTextManager( new Vector2( 100, 400 ), AssetContainer.pointspritebatch03, false );
               
            }
            if ( close != null )
            {
                // At Buttonlerper 1 the close button sits at (0, 100); at 0 it is 900 pixels to
                // the right.
                close.DrawCloseButton( ( Buttonlerper.Value -1) * -900 * new Vector2( 1, 0 ) + new Vector2( 0, 100 ), 1 );
            }

            // The buttons move right by 1024 pixels for each unit of Buttonlerper, so they sit off
            // to the side near 1 and in place at 0.
            Rate.DrawTextButton( Buttonlerper.Value *1024 * new Vector2( 1, 0 ));
            NoThinks.DrawTextButton( Buttonlerper.Value * 1024 * new Vector2( 1, 0 ));
        



        }
    



    }
}
