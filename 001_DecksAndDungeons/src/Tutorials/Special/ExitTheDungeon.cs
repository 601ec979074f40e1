/*
 * Shows an old adventurer's two-message speech once a dungeon encounter is under way. The
 * constructor sets the in-game flags, blocking rotation, quitting, movement and the shuffle button
 * while leaving cards, enemy turns and enemy actions enabled. UpdateExitTheDungeon swaps in the
 * second message when the first popup reports completion.
 */
namespace DecksAndDungeons.Tutorials.Special
{
    /// <summary>
    /// I should be created after hero and monster interation is created.
    /// Guide player to draw a card and walk away
    /// </summary>
    class ExitTheDungeon
    {
        GenericUI.CharacterAndText.SimpleCharacterAndTextPopUp simplecharacterandtext;

        /// <summary>
        /// 0 while the first message is showing. It becomes 1 when the second message replaces it,
        /// so the swap happens once.
        /// </summary>
        int Counter;

        public ExitTheDungeon()
        {
            Counter = 0;
            FeatureFlags.BlockPlayerRotation = true;
            FeatureFlags.BlockQuitGame = true;
            FeatureFlags.BlockPlayerMovement = true;
            FeatureFlags.InGameCardsDisabled = false;
            FeatureFlags.SkipAllEnemyTurns = false;
            FeatureFlags.InGameShuffleBttonBlocked = true;

            FeatureFlags.BlockEnemyMovementAndAttacks = false;


            string message = "If you venture into towers, you will need to use exits like this one.";

            simplecharacterandtext = new GenericUI.CharacterAndText.SimpleCharacterAndTextPopUp
                (new GenericUI.CharacterAndText.CharacterAndTextManager(Characters.CharacterType.OldAdventurer, message, 0.7f, -1, false));

        }

        public void UpdateExitTheDungeon(float DeltaTime, Player player)
        {
            bool Done;
            // Counter is checked after the popup update, so the popup keeps updating every frame
            // even after the swap.
            if(simplecharacterandtext.UpdateSimpleCharacterAndTextPopUp(DeltaTime,player,out Done,false)  && Counter ==0)
            {
                Counter = 1;
                simplecharacterandtext = new GenericUI.CharacterAndText.SimpleCharacterAndTextPopUp
                (new GenericUI.CharacterAndText.CharacterAndTextManager(Characters.CharacterType.OldAdventurer, "Now show me what you can do! Clear this room and head back up to the surface.", 0.7f, -1, false));

            }



        }

        public void DrawExitTheDungeon()
        {

        }

    }
}
