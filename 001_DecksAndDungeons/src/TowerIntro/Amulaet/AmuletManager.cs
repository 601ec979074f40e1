using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;
using DecksAndDungeons.Cards;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.TowerIntro.Amulaet
{
	class AmuletManager
	{
		SpinnyStuff spnny;
		GameObject Amulet;
		public AmuletManager()
		{
			spnny = new SpinnyStuff(RarityType.Epic, true);
			spnny.StartFlip();

			Amulet = new GameObject();

			Amulet.DrawRect = new Rectangle(611, 252, 30, 28);
			Amulet.SetDrawOriginToCentre();
			Amulet.scale = 3;

		}

		public void UpdateAmuletManager(float DeltaTime)
		{

			spnny.UpdateSpinnySTuff(DeltaTime);


		}

		public void DrawAmuletManager()
		{

			spnny.DrawSpinnySTuff(new Vector2(768, 256), .6f, AssetContainer.pointBlendBatch02, .7f);
			Amulet.vLocation = new Vector2(768, 256);
			// The draw origin is set on every draw, which replaces the centred origin from the
			// constructor.
			Amulet.DrawOrigin.X = 10;
			Amulet.DrawOrigin.Y = 20;
			Amulet.Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet);
		}
	}
}
