/*
 * Draws the on-map panel of what the player has gathered this run and could lose: coins, dust,
 * caught monsters and cards, shown under a heading. It builds TempMonsters and TempCards from the
 * player's run inventory and reads the coin and dust totals once, so later changes to the
 * inventory do not show until a new display is built. UsedLinkGate zeroes the shown totals, swaps
 * the monster and card animations and retitles the heading. For the results screen, the question
 * button is removed, the panel moves to X = 974 and the heading changes.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.IAPStore.IAPSUmmary;
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Lerp;
using System;

namespace DecksAndDungeons.GamePlay.MapScreen.TemInventory
{
    internal class TempInventoryDisplay
    {
        QuestionMarkButton question;
        public Vector2 Location;
        GameObject Heading;
        TempMonsters tempmonsters;
        TempCards tempcards;

        Q_Shard Dust;
        Q_Shard Coins;
        int DustValue;
        int CoinValue;

        string RISKS = "Items at Risk";
        public TempInventoryDisplay(Player player, bool IsForResultsSCreen = false)
        {
            this.Location = new Vector2(100, 50);
            question = new QuestionMarkButton();
            question.vLocation = new Vector2(0, 30);
            question.scale = RenderMath.GetPixelSizeBestMatch(1);
            // The button is built first and then dropped for the results screen, so every later
            // use checks it for null.
            if (IsForResultsSCreen)
                question = null;
            Heading = new GameObject();
            Heading.vLocation = new Vector2(0, 10);
            Heading.SetAllColours(ColourData.Gold);

            tempmonsters = new TempMonsters(player);
            tempcards = new TempCards(player);
            Dust = new Q_Shard(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Dust,RenderMath.GetPixelSizeBestMatch(1),true);
            Coins = new Q_Shard(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Coin, RenderMath.GetPixelSizeBestMatch(1), true);

            DustValue = player.livestats.inventory_CollectedThisRun.GetDust();
            CoinValue = player.livestats.inventory_CollectedThisRun.GetCoins();

            // Four lerps are used. Indices 0 to 3 match the coin, dust, monster and card rows in
            // the draw method, and each value times -900 pixels shifts its row horizontally.
            this.lerparray = new LerpHandler_FloatArray(4, 0, 0, 0, 3);
            if(IsForResultsSCreen)
            {
                this.Location.X = 974;
                RISKS = "Items Lost";
            }
        }

        LerpHandler_FloatArray lerparray;
        public void UsedLinkGate()
        {
            tempmonsters.UseLinkGate();
            CoinValue = 0;
            DustValue = 0;
            // Card lerps are delayed by a further 0.1 for each monster.
            tempcards.UseLinkGate(tempmonsters.monsters.Count);
            RISKS = "Items Secure";
        }

        /// <summary>
        /// Returns true only on a frame when the question button reports a press. The child lerps
        /// advance whether or not a press happens.
        /// </summary>
        public bool UpdateTempInventoryDisplay(Vector2 Offset, Player player, float DeltaTime)
        {
            tempmonsters.UpdateTempMonsters(DeltaTime);
            tempcards.UpdateTempCards(DeltaTime);
            this.lerparray.UpdateArrayLerpers(DeltaTime);
            if(question!=null)
            if (question.UpdateQuestionMarkButton(Location + Offset, player))
                return true;
            return false;


        }

        public void DrawTempInventoryDisplay(Vector2 Offset)
        {
            if (question != null)
                question.DrawQuestionMarkButton(Location + Offset, 1, AssetContainer.pointspritebatch05);

            TextFunctions.DrawJustifiedText(RISKS, 0.4f, Offset + Location + Heading.vLocation, Heading.GetColour(), Heading.fAlpha, AssetContainer.ChevyRayRoundabout, AssetContainer.pointspritebatch05, false,true);

            // Rows stack downward from Location. The coins sit 60 scaled pixels below the heading,
            // the dust 20 scaled pixels lower, and the monsters 20 unscaled pixels below that. The
            // card block follows below the monsters' height.
            Offset.Y += 60 * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            Vector2 offset = new Vector2(-10, 0);
            Vector2 offsettext = new Vector2(10, 0);

            Coins.DrawQ_Shard(Offset + Location+offset + new Vector2(this.lerparray.arrayoflerpers[0].Value*-900, 0), AssetContainer.pointspritebatch05,1,false);
            TextFunctions.DrawTextWithDropShadow("x " + CoinValue.ToString(), 0.3f, offsettext+Offset + Location + new Vector2(this.lerparray.arrayoflerpers[0].Value * -900, 0), Color.Gold, 1,AssetContainer.ChevyRayRoundabout,AssetContainer.pointspritebatch05,false);
            Offset.Y += (20) * Galvovio.ScreenRatioUpwardsMultiplier.Y;

            Dust.DrawQ_Shard(Offset + Location + offset + new Vector2(this.lerparray.arrayoflerpers[1].Value * -900, 0), AssetContainer.pointspritebatch05, 1, false);
            TextFunctions.DrawTextWithDropShadow("x " + DustValue.ToString(), 0.3f, offsettext + Offset + Location + new Vector2(this.lerparray.arrayoflerpers[1].Value * -900, 0), Color.Gold, 1, AssetContainer.ChevyRayRoundabout, AssetContainer.pointspritebatch05, false);
            Offset.Y += (20);
            tempmonsters.DrawTempMonsters(Offset + Location + new Vector2(this.lerparray.arrayoflerpers[2].Value * -900, 0));
            Offset += tempmonsters.Height;
            tempcards.DrawTempCards(Offset + Location + new Vector2(this.lerparray.arrayoflerpers[3].Value * -900, 0));
            Offset += tempcards.Height;

        }
    }
}
