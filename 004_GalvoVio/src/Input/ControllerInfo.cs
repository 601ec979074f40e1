using Microsoft.Xna.Framework.Input;
using GalvoVio.Buttons;
namespace GalvoVio.Input
{
	public class ControllerInfo
	{


		public ControllerInfo ()
		{
		}


		/// <summary>
		/// Always returns ControllerType.Count for every index, so callers get that value
		/// regardless of the controller.
		/// </summary>
		public static ControllerType GetControllerType(int playerIndex)
		{
            ControllerType ct = ControllerType.Count;
			return ct;
		}
      
        private static ControllerType GetControllerTypeFromString(string name)
        {
            ControllerType ct = ControllerType.Count;
            return ct;
        }

	}
}
