/*
 * Shows a character with a speech bubble holding one of ten fixed lines, chosen at random when the
 * object is built. The owner calls UpdateShopKeeperText each frame to advance the bubble and
 * DrawShopKeeperText to place it from the screen offset.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GenericUI.CharacterAndText;
using DecksAndDungeons.Utils;

namespace DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers
{
    class ShopKeeperText
    {
        /// <summary>
        /// Built once in the constructor with its line already chosen, and never replaced.
        /// </summary>
        CharacterAndTextManager Character;

        public ShopKeeperText()
        {            
            // GetText runs only here, so the line stays the same for the life of this object;
            // showing a different line needs a new ShopKeeperText.
            this.Character = new CharacterAndTextManager(CharacterType.Milla, GetText(), 0.26f, GameFlags.GetTextBubbleSize(false), false);
            this.Character.OffsetTail(30);
        }

        private string GetText()
        {
            // The ten cases cover 0 to 9, the range requested from Next(0, 10). Any other value
            // would fall to the default and show an empty bubble.
            switch (Game1.Rnd.Next(0, 10))
            {
                //0
                case 0:

                    return "Collectable cards! I heard these were just a hobby in the past, imagine that! Now these surprise mechanics defend us against the monster horde!";
                //1
                case 1:

                    return "Do you think it's mean of me to sell things that might keep people alive? I heard that this was the way people behaved during the collapse! So you can imagine my capitalism is like a historical reenactment.";
                //2
                case 2:

                    return "There are two types of people when it comes to buying cards... lucky, and unlucky! Which one are you?";
                //3
                case 3:

                    return "The quantum cards have the power to transform into deadly weapons, when technology is so advanced, it's indiscernible from magic!";
                //4
                case 4:

                    return "Now, I know what you are thinking, how do these cards work, well, it's to do with quantum entanglement. Back when technology ruled the world, people made amazing things using the properties of linked particles.";
                //5
                case 5:

                    return "So, the card is a small machine, it manipulates a very small set of particles that are entangled with other giant sets of particles, that then come together to form weapons! It's wild isn't it!";
                //6
                case 6:

                    return "I sell things, because you need something to spend all those coins on. The weird thing is, I just keep them in the basement, I have no idea what to do with them.";
                //7
                case 7:

                    return "These cards are weapons, it's really quite amazing how you can fit them in your pocket, but they can create so much havoc!";
                //8
                case 8:

                    return "I heard that our enemies actually come from things called Demon Towers, and that their goal is to convert our world in to an extension of the demon realm, what a horrible thought... maybe I should give you cards so you can save us? Or maybe not.";
                //9
                case 9:

                    return "Remember to sell your lower quality cards, so your deck stays powerful.";

                    

                //just in case
                default:

                    return "";
            }
        }

        public void UpdateShopKeeperText(float DeltaTime)
        {
            this.Character.UpdateCharacterAndTextManager(DeltaTime, true);
        }

        public void DrawShopKeeperText(Vector2 Offset)
        {
            // Only the X offset is followed: X is shifted left by 512 and Y is forced to 0. For
            // example, an Offset of (600, 80) draws the character at (600 - 512 + 150, 0 + 600) =
            // (238, 600).
            Offset.X -= 512;
            Offset.Y = 0;

            this.Character.DrawCharacterAndTextManager(Offset + new Vector2(150, 600), AssetContainer.pointspritebatch);
        }

    }
}
