using DecksAndDungeons;
using GalvoVio;
using GalvoVio.Input;
using GalvoVio.Localization;
using Microsoft.Xna.Framework;
using TRC_Helper;
using TRC_Helper.MessageRenderer;
using TRC_Helper.MessageRenderer.Alert;
using Xunit;

namespace TRCHelperTests
{
	public class AlertTests
	{
		[Fact]
		public void AlertBlocksTheGameUntilItsButtonIsTapped()
		{
			SpringFont font = new SpringFont();
			font.AddFontSet(new FontSet_VFont_English());
			TRC_Main.InitializeTRC_Helper(new Rectangle(0, 0, 1, 1), Language.English);
			TRC_Main.SetAssetsOnLoad(font);
			TRC_Main.CreateAlert(AlertType.TextBlock_BodyHeading, "Head", "Body");

			// A tap on the alert's OK button, which sits at 512,500 on the layout.
			GalvoVio.Player.Player.TouchInputRef = new TouchInput();
			GalvoVio.Player.Player.TouchInputRef.MultiTouchTapArray[0] = new Vector2(512, 500) * Galvovio.ScreenRatioUpwardsMultiplier;
			bool justChanged = false;

			// The first frame ignores the tap: it may be the one that raised the alert.
			Assert.True(TRC_Main.UpdateTRCMain(0.016f, font, ref justChanged, null));
			Assert.False(justChanged);
			Assert.Equal(ExitResult.None, TRC_Main.GetExitResult());

			Assert.True(TRC_Main.UpdateTRCMain(0.016f, font, ref justChanged, null));
			Assert.True(justChanged);
			Assert.Equal(ExitResult.Resume, TRC_Main.GetExitResult());
			Assert.False(TRC_Main.UpdateTRCMain(0.016f, font, ref justChanged, null));
		}
	}
}
