/*
 * Editor text button options numbered 0 to 5; Count equals 6.
 */
namespace DecksAndDungeons.Dungeditor.DrawShape.Buttons
{
	enum TextButtonOptions
	{
		Style,
		SubStyle,
		SpecialTileSettings,
		Floors,
		Walls,
		Decorations,
		Count
	}
}
