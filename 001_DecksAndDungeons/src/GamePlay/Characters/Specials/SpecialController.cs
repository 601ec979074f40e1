/*
 * Holds the element type given at construction; BuddyAI passes one into PlayAttackAnimation with
 * each pet attack.
 */
using DecksAndDungeons.PlayerDir.Mnstr;
using DecksAndDungeons.PlayerDir;

namespace DecksAndDungeons.GamePlay.Characters.Specials
{
    class SpecialController
    {
        public ElementType element = ElementType.Count;


        public SpecialController(ElementType _element)
        {

            element = _element;
        }





    }
}
