/*
 * Shows one basement pet over a 0.7 alpha blackout, enlarged three times, with its name and level,
 * a transfer button and a close button. Whether the pet has a free overworld pen is found once,
 * when the view is built. Each update either closes the view on Close or Back, or, when a pen was
 * free, moves the same pet object from the basement list to the overworld list at the first empty
 * pen, raises the rebuild flags and saves. Update returns true in both cases, and the owner is
 * expected to drop the view then.
 */
using System.Collections.Generic;
using GalvoVio;
using Microsoft.Xna.Framework;

using DecksAndDungeons.Enemy_Data;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PlayerDir.Mnstr;

namespace DecksAndDungeons.Basement.TransferBack
{
    /// <summary>
    /// Shows one basement pet and offers to move it back out to an empty monster pen in the
    /// overworld. Update returns true once the view is closed or the pet has moved.
    /// </summary>
    class TransferBackManager
    {
        private MonsterPet pet;
        private SimpleEnemyRenderer simpleenemy;
        private ScreenHeading heading;
        private TextButton transfer;
        private CloseButton close;
        private BlackOut blackout;
        private bool HasEmptyPen;

        public TransferBackManager( MonsterPet _pet, Player player )
        {
            pet = _pet;

            blackout = new BlackOut( 768 );
            blackout.fAlpha = 0.7f;

            simpleenemy = new SimpleEnemyRenderer( pet.monster, true, pet.Skin );
            simpleenemy.scale = 3f;
            simpleenemy.SetDrawOriginToCentre();
            simpleenemy.vLocation = new Vector2( 512, 330 );

            // The stored level is shown plus one, so a pet at Level 0 reads as level 1.
            heading = new ScreenHeading( EnemyData.GetEnemyDisplayName( pet.monster ) + " " + ( pet.Level + 1 ).ToString(), 256 );

            int NoUse;
            // Only the count of empty pens matters here; the out value is discarded.
            HasEmptyPen = player.homelayout.GetEmptyMonsterPens( player, pet.monster, out NoUse ) > 0;

            // Without a free pen the button stays, dimmed, so the player can see why nothing moves.
            transfer = new TextButton( HasEmptyPen ? "Move to pen" : "No empty pen", 250 );
            transfer.vLocation = new Vector2( 512, 520 );
            transfer.AddControllerButton( GameFlags.GetCorrectButtonFace( PlayerDir.ButtonPressed.Confirm ), true );
            if ( !HasEmptyPen )
            {
                transfer.SetLockedAlpha( 0.3f );
            }

            close = new CloseButton();
        }

        public bool UpdateTransferBackManager( Player player, float DeltaTime )
        {
            simpleenemy.UpdateSimpleEnemyRenderer( DeltaTime );

            if ( close.UpdateCloseButton( Vector2.Zero, player ) || player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Back] )
            {
                // The Back flag is cleared so that code later in the same frame does not read the
                // same press again.
                player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Back] = false;
                return true;
            }

            // Confirm works as well as a tap on the button. With no empty pen nothing happens and
            // the update goes on to return false.
            if ( transfer.UpdateTextButton( player, Vector2.Zero, DeltaTime ) || player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Confirm] )
            {
                if ( HasEmptyPen )
                {
                    // Pen locations are fetched again at the moment of the move, and the first one
                    // in the list is used.
                    List<Vector2Int> pens = player.homelayout.GetEmptyMonsterPenLocations( player );

                    // The same pet object moves, so its level, skin and UID come with it.
                    player.petmonsters.BasementPets.Remove( pet );
                    // The pen location is copied into a new Vector2Int instead of being shared
                    // with the list's entry.
                    pet.LocationInOverworld = new Vector2Int( pens[0] );
                    player.petmonsters.pets.Add( pet );

                    // The flags are raised and the player saved only after both lists have
                    // changed, so the save holds the pet in the overworld list and no longer in
                    // the basement list.
                    GameFlags.ScrubAllMonsterPens = true;
                    player.livestats.RebuildBasement = true;
                    player.SaveThisPlayer();

                    Audio.SoundEffectsManager.PlaySpecificSound( Audio.SoundEffectType.ClickOne, 0, 1 );
                    return true;
                }
            }

            return false;
        }

        public void DrawTransferBackManager()
        {
            // The blackout is drawn first so the heading, pet and buttons appear over the dimmed
            // screen.
            blackout.DrawBlackOut( Vector2.Zero, AssetContainer.pointspritebatch );
            heading.DrawScreenHeading( new Vector2( 512, 200 ) );
            simpleenemy.DrawSimpleEnemyRenderer( Vector2.Zero );
            transfer.DrawTextButton( Vector2.Zero );
            close.DrawCloseButton( Vector2.Zero, 1 );
        }
    }
}
