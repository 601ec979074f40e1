/*
 * Checks text layout against the English font table alone: string width, shrinking a string to fit
 * a length, line breaking and height of a typed paragraph, the two steps of auto-complete, and the
 * fallback of a missing language to English text.
 */
using DecksAndDungeons;
using GalvoVio;
using GalvoVio.Localization;
using GalvoVio.Text;
using Microsoft.Xna.Framework;
using Xunit;

namespace GalvoVioTests
{
	public class TextTests
	{
		/// <summary>
		/// Only the English set is added, so every width below comes from that one table.
		/// </summary>
		static SpringFont CleanFont()
		{
			SpringFont font = new SpringFont();
			font.AddFontSet(new FontSet_VFont_English());
			return font;
		}

		[Fact]
		public void MeasuresThroughTheEnglishFontTable()
		{
			// '!' is 13 wide and '"' 31, each with 2 before and 10 after; cells are 129 high.
			Assert.Equal(new Vector2(68, 129), SpringFontUtil.MeasureString("!\"", CleanFont()));
		}

		[Fact]
		public void LongTextIsShrunkToFitButShortTextIsNotGrown()
		{
			SpringFont font = CleanFont();
			// The sum below assumes the 3 multiplies the width. Then 68 × 3 = 204 exceeds 102,
			// giving 102 / 204 = 0.5. Against 1000 the string already fits, so the result stays 1
			// rather than growing.
			Assert.Equal(0.5f, TextFunctions.GetStringPercentageReScaledToSpecificLength("!\"", 102, 3, font));
			Assert.Equal(1f, TextFunctions.GetStringPercentageReScaledToSpecificLength("!\"", 1000, 3, font));
		}

		[Fact]
		public void ParagraphBreaksAtSpacesThatPassTheWidthAndAtTilde()
		{
			// "! !" is 25 + 44 + 25 = 94 wide, so a third "!" goes to a new line; '~' starts another.
			ParagraphTeletext paragraph = new ParagraphTeletext(false);
			paragraph.SetUpParagraph(CleanFont(), "! ! !~!", 100, 1, 1);
			Assert.Equal(3, paragraph.Numberoflines);
			// Each of the 3 lines is one 129-high cell.
			Assert.Equal(3 * 129, paragraph.GetHeightOfParagraph());
		}

		[Fact]
		public void FirstCompleteFinishesTheTypingOnlyTheNextMovesOn()
		{
			ParagraphTeletext paragraph = new ParagraphTeletext(false);
			paragraph.SetUpParagraph(CleanFont(), "! !", 100, 1, 1);
			// A short update starts the typing without finishing it.
			paragraph.UpdateParagraphTeletext(0.01f);
			// The first auto-complete only reveals the rest of the text and returns false; the
			// second returns true.
			Assert.False(paragraph.AutoCompleteParagraph());
			Assert.True(paragraph.AutoCompleteParagraph());
		}

		[Fact]
		public void TextOfALanguageWithNoFileFallsBackToEnglish()
		{
			Localization.SetupLocalization(1450, 12, SystemLanguage.LanguageToString, "Localization");
			TextSettings.SwitchLanguage(Language.French);
			// French has no text of its own here, so id 6 gives the English "Keep".
			Assert.Equal("Keep", Localization.GetText(6));
		}
	}
}
