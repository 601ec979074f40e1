/*
 * Manages the overworld heads-up layer: a growing list of location alerts and five special-offer
 * buttons, which differ only in the four booleans passed to their constructors. The constructor
 * and Checkbasement both add a basement alert, but only while that tutorial is incomplete and the
 * player owns at least one basement pet. Checkbasement first scans for an existing basement alert,
 * so it can be called again after pets change without stacking alerts. Each frame the update
 * method ticks every alert. In the main view, each button is updated and drawn only when the same
 * build flags allow it.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.Overworld.HudElements
{
    class HudElementsManager
    {

        List<LocationAlert> locationalerts;
		 SpecialOfferButton specialoffsetbutton;
		 SpecialOfferButton SkinEventButton;
		 SpecialOfferButton DoubleDropButton;
		 SpecialOfferButton Daily;
		 SpecialOfferButton ClanButton;


		public HudElementsManager(Player player)
        {
			locationalerts = new List<LocationAlert>();

			// No duplicate check is needed here because the list was created empty on the line
			// above.
			if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.HasGoneToBasement])
			{
				if (player.petmonsters.BasementPets.Count > 0)
				{
					LocationAlert newlocationalert = new LocationAlert(TutorialType.HasGoneToBasement);
					locationalerts.Add(newlocationalert);

				}
			}

			// The button with all four flags false is built first; each of the other four sets
			// exactly one flag, each in a different position.
			specialoffsetbutton = new SpecialOfferButton(player, false, false, false, false);
			this.DoubleDropButton = new SpecialOfferButton(player, true, false, false, false);
			this.SkinEventButton = new SpecialOfferButton(player, false, true, false, false);
            this.Daily = new SpecialOfferButton(player, false, false, true, false);
			this.ClanButton = new SpecialOfferButton(player, false, false, false, true);
		

		}

		public void Checkbasement(Player player)
		{
			if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.HasGoneToBasement])
            {
                if (player.petmonsters.BasementPets.Count > 0)
                {
                    // Once FOUNDONE turns true it stays true, so repeated calls never add a second
                    // basement alert.
                    bool FOUNDONE = false;

                    for (int i = 0; i < locationalerts.Count; i++)
                    {
                        if (FOUNDONE == false)
                        {
                            FOUNDONE |= (locationalerts[i].tutorialtype == TutorialType.HasGoneToBasement);
                        }
                    }

					if (!FOUNDONE)
					{
                        LocationAlert newlocationalert = new LocationAlert(TutorialType.HasGoneToBasement);
                        locationalerts.Add(newlocationalert);
					}



                }
            }
		}

		public void UpdateHudElementsManager(Player player, float DeltaTime, OverworldMode overworldmode)
        {
			// Alerts are advanced in every overworld mode, even though they are only drawn in the
			// main view.
			for (int i = 0; i < locationalerts.Count; i++)
            {
				locationalerts[i].UpdateLocationAlert(player, DeltaTime);
			}

			if (OverworldManager.overworldmode == OverworldMode.MainView)
			{
                if (!DebugFlags.IsPremiumPCVersion)
				{
                    specialoffsetbutton.UpdateSpecialOfferButton(DeltaTime, player);
					this.DoubleDropButton.UpdateSpecialOfferButton(DeltaTime, player);
					this.Daily.UpdateSpecialOfferButton(DeltaTime, player);
				}

				// The skin event button is hidden when either flag is set, independently of the
				// premium test above.
				if (!(DebugFlags.ChangeShinyEventToAllTimeShinies_ONPC || DebugFlags.IsPremiumPCVersion))
				{
                    this.SkinEventButton.UpdateSpecialOfferButton(DeltaTime, player);
				}

				// The clan button runs in the main view whatever the build flags are.
				this.ClanButton.UpdateSpecialOfferButton(DeltaTime, player, false);




			}
		}

        public void DrawHudElementsManager(OverworldMode overworldmode)
        {
			

			// Alerts are drawn only when the mode passed in is the main view; the buttons below
			// test the static overworld mode instead.
			if (overworldmode == OverworldMode.MainView)
			{
				for (int i = 0; i < locationalerts.Count; i++)
				{
					locationalerts[i].DrawLocationAlert();
				}


			}

			if (OverworldManager.overworldmode == OverworldMode.MainView)
			{
				if (!DebugFlags.IsPremiumPCVersion)
				{
					specialoffsetbutton.DrawSpecialOfferButton(Vector2.Zero);
					this.DoubleDropButton.DrawSpecialOfferButton(Vector2.Zero);
					this.Daily.DrawSpecialOfferButton(Vector2.Zero);
				}

				if (!(DebugFlags.ChangeShinyEventToAllTimeShinies_ONPC || DebugFlags.IsPremiumPCVersion))
				{
					this.SkinEventButton.DrawSpecialOfferButton(Vector2.Zero);
				}

				this.ClanButton.DrawSpecialOfferButton(Vector2.Zero);
			}


        }




    }
}
