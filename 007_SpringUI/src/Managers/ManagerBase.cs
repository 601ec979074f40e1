using Microsoft.Xna.Framework;
using Spring.UI;

namespace Spring.UI.Managers
{
	//Base class for UI Managers too.  For now, this may not be necesarry.
	internal class ManagerBase
	{
		/// <summary>
		/// Has no state or behaviour yet.
		/// </summary>
		public ManagerBase ()
		{
		}
	}
}
