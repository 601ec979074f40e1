/*
 * Holds one shared line-height multiplier, starting at 1.0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace Spring.UI
{
	class TextSettings
	{
		internal static float LineHeightMultiplier = 1.0f;
	}
}
