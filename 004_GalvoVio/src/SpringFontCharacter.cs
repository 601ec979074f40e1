using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalvoVio
{

/// <summary>
/// One glyph: the cell it is cut from on its font set's texture, and the spacing around it.
/// All sizes are in texture pixels and are multiplied by the draw scale.
/// </summary>
public class SpringFontCharacter
{
	public char Character;
	public Rectangle SourceRectangle;
	/// <summary>
	/// Size of the cell on screen against its size on the texture.
	/// </summary>
	public float Scale;
	/// <summary>
	/// Space before the cell.
	/// </summary>
	public float LHS;
	/// <summary>
	/// Space after the cell; negative values pull the next glyph closer.
	/// </summary>
	public float RHS;
	/// <summary>
	/// How far below the line's top the cell is drawn.
	/// </summary>
	public float YOffset;
	/// <summary>
	/// Sheet the cell is cut from; set when its font set is added to a SpringFont.
	/// </summary>
	public Texture2D Texture;

	public SpringFontCharacter(char _Character, Rectangle _SourceRectangle, float _Scale, float _LHS, float _RHS, float _YOffset)
	{
		Character = _Character;
		SourceRectangle = _SourceRectangle;
		Scale = _Scale;
		LHS = _LHS;
		RHS = _RHS;
		YOffset = _YOffset;
	}

	/// <summary>
	/// How far the pen moves for this glyph at scale 1.
	/// </summary>
	public float GetAdvance()
	{
		return LHS + SourceRectangle.Width * Scale + RHS;
	}
}
}
