/*
 * Both static lookups ignore their argument and return ControllerType.Count, whatever player index
 * or name is passed.
 */
using Microsoft.Xna.Framework.Input;
using GalvoVio.Buttons;
namespace GalvoVio.Input
{
	public class ControllerInfo
	{


		public ControllerInfo ()
		{
		}


		public static ControllerType GetControllerType(int playerIndex)
		{
			return ControllerType.Count;
		}
      
        private static ControllerType GetControllerTypeFromString(string name)
        {
            return ControllerType.Count;
        }

	}
}
