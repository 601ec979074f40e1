/*
 * Keeps a side column of small unit panels, one per hero, pet and enemy. Each panel shows a
 * portrait, name, HP, statuses and health bar, and opens the information popup when tapped. Every
 * public method of the manager does nothing unless DebugFlags.IsPremiumPCVersion is set. Each
 * update re-stacks player-team panels first and enemies below them, then lets each entry handle
 * its slide and any tap. Each entry shifts right by its lerper value times 900, so a value of 0
 * draws it at its base place and 1 pushes it 900 pixels off to the side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GalvoVio;
namespace DecksAndDungeons.GamePlay.HUD.EnemyMicroHUD
{
    class EnemyMicroHUDManager
    {
        /// <summary>
        /// Hero and pet panels; they are always stacked above the enemies.
        /// </summary>
        List<MicroHUDEntry> microhudsPlayerTeam;
        List<MicroHUDEntry> microhudsEnemies;


        


        public EnemyMicroHUDManager()
        {
            microhudsEnemies = new List<MicroHUDEntry>();
            microhudsPlayerTeam = new List<MicroHUDEntry>();
        }

        public void AddEnemy(GamePlay.Enemies.EnemyController st)
        {
            // The vertical index is one more than the number of entries so far and staggers the
            // slide delay by 0.1 seconds each. For example, with a hero and a pet already added,
            // the first enemy gets index 3 and a 0.3 second delay.
            if(DebugFlags.IsPremiumPCVersion)
            microhudsEnemies.Add(new MicroHUDEntry(st ,
                       1 + microhudsPlayerTeam.Count + microhudsEnemies.Count));
        }

        public void AddHeroes(GamePlay.Hero.HeroManager heromanager)
        {
            if (DebugFlags.IsPremiumPCVersion)
            {
                // The hero entry uses index 0, so it has no delay, and its pet gets index 1.
                microhudsPlayerTeam.Add(new MicroHUDEntry(heromanager));
                if (heromanager.PetMonster != null)
                {
                    microhudsPlayerTeam.Add(new MicroHUDEntry(heromanager.PetMonster ,1));
                }
            }
        }


        /// <summary>
        /// Passes IsExit so every entry begins sliding away instead of staying in place.
        /// </summary>
        public void UpdateEnemyMicroHUDManagerDuringExit(float DeltaTime, Player player)
        {
            if (DebugFlags.IsPremiumPCVersion)
            {
                for (int i = 0; i < microhudsEnemies.Count; i++)
                {
                    microhudsEnemies[i].UpdateMicroHUDEntry(DeltaTime, player, new Vector2(900, 0), true);
                }


                for (int i = 0; i < microhudsPlayerTeam.Count; i++)
                {
                    microhudsPlayerTeam[i].UpdateMicroHUDEntry(DeltaTime, player, new Vector2(900, 0), true);
                }
            }
        }

        bool IsPlayerTurn;
        public void UpdateEnemyMicroHUDManager(float DeltaTime, Player player,bool _IsPlayerTurn)
        {
            if (DebugFlags.IsPremiumPCVersion)
            {
                // Rebuilt each frame, so panels close up as entries change. For example, two team
                // entries sit at Y 100 and 180, and the first enemy goes at 310 after the 50 pixel
                // gap.
                float start = 100;
                for (int i = 0; i < microhudsPlayerTeam.Count; i++)
                {
                    microhudsPlayerTeam[i].Location.Y = start;
                    start += 80;
                }

                start += 50;
                for (int i = 0; i < microhudsEnemies.Count; i++)
                {
                    microhudsEnemies[i].Location.Y = start;
                    start += 80;
                }

                // Stored for DrawEnemyMicroHUDManager, which highlights the player team on the
                // player's turn and the enemies otherwise.
                IsPlayerTurn = _IsPlayerTurn;
                for (int i = 0; i < microhudsEnemies.Count; i++)
                {
                    microhudsEnemies[i].UpdateMicroHUDEntry(DeltaTime, player, new Vector2(900, 0));
                }


                for (int i = 0; i < microhudsPlayerTeam.Count; i++)
                {
                    microhudsPlayerTeam[i].UpdateMicroHUDEntry(DeltaTime, player, new Vector2(900, 0));
                }
            }

        }
        public void DrawEnemyMicroHUDManager()
        {

            if (DebugFlags.IsPremiumPCVersion)
            {
                for (int i = 0; i < microhudsPlayerTeam.Count; i++)
                {
                    microhudsPlayerTeam[i].DrawMicroHUDEntry(AssetContainer.pointspritebatch05, new Vector2(900, 0), IsPlayerTurn);
                }

                for (int i = 0; i < microhudsEnemies.Count; i++)
                {
                    microhudsEnemies[i].DrawMicroHUDEntry(AssetContainer.pointspritebatch05, new Vector2(900, 0), !IsPlayerTurn);

                }
            }
        }
    }

    /// <summary>
    /// One panel, backed by references to a unit's renderer, status and HUD rather than its own
    /// copy of health or statuses.
    /// </summary>
    class MicroHUDEntry
    {
        /// <summary>
        /// The Y value is overwritten by the manager every update; X stays at its default and the
        /// manager supplies the horizontal offset.
        /// </summary>
        public Vector2 Location;

        GameObjectNineSlice MainBG;
        GameObject CenterFrame;
        GameObject CenterFrameOVER;
        Vector2 VSCALE;
        Vector2 InnerVSCALE;

        PVPMainMenu.ProgressPanel.ProfilePortrait portrait;
        GamePlay.Characters.Hero.CharacterStatus ref_Characterstatus;
        public GamePlay.Characters.Hero.TurnStatus REF_turnstatus;


        GamePlay.HUD.CHaracterHUD.Status.HealthBar healthbar;
        public HUD.ChaacterMove.CharacterHUD characterHUD;

        LerpHandler_Float lerper;

        bool IsEnemy;

        /// <summary>
        /// Set only by the enemy constructor; hero and pet entries leave it null and skip the enemy
        /// turn check when drawing.
        /// </summary>
        Enemies.EnemyController enemy;

        string NAME;

        Hero.MonsterRenderer renderer;
        public MicroHUDEntry(GamePlay.Enemies.EnemyController st, int VerticalIndex)
        {
            renderer = st.monsterrenderer;
            NAME = EnemyData.GetEnemyDisplayName(st.monsterrenderer.charactertype);
            enemy = st;
            IsEnemy = true;
            characterHUD = st.monsterrenderer.characterHUD;
            ref_Characterstatus = st.monsterrenderer.Ref_characterstatus;
            REF_turnstatus = st.monsterrenderer.turnstatus;

            portrait = new PVPMainMenu.ProgressPanel.ProfilePortrait((int)st.monsterrenderer.charactertype ,  RenderMath.GetPixelSizeBestMatch(1),false, st.monsterrenderer.ThisSkn);




            Create(VerticalIndex);

            // Create tints the centre frame green, and enemies then recolour it red.
            CenterFrame.SetAllColours(1, 0, 0);

        }


        void Create(int VerticalIndex)
        {
            // A fresh lerper delayed by 0.1 seconds per vertical index, so panels slide in one
            // after another.
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1, 0, 3, false);
            lerper.SetDelay(0.1f * VerticalIndex);




            CenterFrame = new GameObject();
            CenterFrame.DrawRect = Game1.WhitePixelRect;
            CenterFrame.SetDrawOriginToCentre();

            MainBG = new GameObjectNineSlice(new Rectangle(13, 23, 9, 9), 3, -1);
            MainBG.scale = RenderMath.GetPixelSizeBestMatch(1);

            VSCALE = new Vector2(150, 60);

            // The inner frame is the panel minus four nine-slice scale units on each axis, with
            // the vertical part scaled by the screen ratio. For example, a scale of 2 gives an
            // inner width of 142.
            InnerVSCALE = VSCALE;
            InnerVSCALE.X -= MainBG.scale * 4;
            InnerVSCALE.Y -= MainBG.scale * 4 * Galvovio.ScreenRatioUpwardsMultiplier.Y;

            CenterFrame.SetAllColours(0, 1, 0);
            CenterFrame.SetAlpha(0.2f);

            // A black copy of the centre frame, drawn over the panel to dim units whose turn is
            // done.
            CenterFrameOVER = new GameObject(CenterFrame);
            CenterFrameOVER.SetAllColours(0, 0, 0);
        }
        public MicroHUDEntry(GamePlay.Hero.HeroManager heromanager)
        {
            // The hero entry reads the static hero renderer and uses portrait index 0 with skin 0.
            renderer = GamePlay.Hero.HeroManager.herorenderer;
            NAME = EnemyData.GetEnemyDisplayName(DecksAndDungeons.Characters.CharacterType.Hero);

            REF_turnstatus = GamePlay.Hero.HeroManager.herorenderer.turnstatus;
            ref_Characterstatus = heromanager.characterstatus;
            portrait = new PVPMainMenu.ProgressPanel.ProfilePortrait(0,
                RenderMath.GetPixelSizeBestMatch(1),false, 0);
            characterHUD = GamePlay.Hero.HeroManager.herorenderer.characterHUD;
            Create(0);

        }

        public MicroHUDEntry(GamePlay.Hero.MonsterRenderer pet, int VerticalIndex)
        {
            renderer = pet;
            NAME = EnemyData.GetEnemyDisplayName(pet.charactertype);
            Create(VerticalIndex);

            REF_turnstatus = pet.turnstatus;
            ref_Characterstatus = pet.Ref_characterstatus;
            portrait = new PVPMainMenu.ProgressPanel.ProfilePortrait((int)pet.charactertype, RenderMath.GetPixelSizeBestMatch(1), false, pet.ThisSkn);
            characterHUD = pet.characterHUD;
        }



        public bool UpdateMicroHUDEntry(float DeltaTime, Player player, Vector2 Offset, bool IsExit = false)
        {
            // Leaving the dungeon and a unit's death both switch the lerper to the same new lerp;
            // the TargetValue checks stop the lerp from restarting every frame.
            if (IsExit)
            {
                if (lerper.TargetValue != -1)
                {
                    lerper.SetLerp(false, 0, 1, 3, true);
                }
            }

            if (ref_Characterstatus.Health <= 0)
            {
                if (lerper.TargetValue != 1)
                {
                    lerper.SetLerp(false, 0, 1, 3, true);
                }
            }

            lerper.UpdateLerpHandler(DeltaTime);

            // A positive X in the first release slot means a tap was released this frame. The hit
            // box includes the slide offset, so only the panel's place on screen can be hit.
            if (player.player.touchinput.ReleaseTapArray[0].X > 0)
            {
                Offset.X += lerper.Value * 900;
                if (MathStuff.CheckPointCollision(true, Location + Offset, 1, VSCALE.X, VSCALE.Y * Galvovio.ScreenRatioUpwardsMultiplier.Y,
                    player.player.touchinput.ReleaseTapArray[0]))
                {
                    // Moves the tap off-screen so no other panel or HUD acts on the same release;
                    // true reports that this entry took it.
                    player.player.touchinput.ReleaseTapArray[0] = new Vector2(-1000, -1000);
                    GamePlayManager.informationmanager.ActivateInformationManager(renderer, player);
                    return true;
                }
            }

            return false;
        }

        public void DrawMicroHUDEntry(SpriteBatch spritebatch, Vector2 Offset, bool IsThisUnitsTurn)
        {
            if (GamePlayManager.informationmanager.PopUpIsActive)
            {
                // While the information popup is open, every panel shifts right by one minus the
                // popup's lerp value times 1024.
                Offset.X += (1 - GamePlayManager.informationmanager.lerper.Value) * 1024;
            }
            Offset.X += lerper.Value * 900;

            MainBG.DrawGameObjectNineSlice(spritebatch, AssetContainer.SpriteSheet, Location + Offset, VSCALE);
            CenterFrame.Draw(spritebatch, AssetContainer.SpriteSheet, Location + Offset, InnerVSCALE);

            portrait.Location.X = -55;

            portrait.DrawProfilePortrait(Location + Offset, spritebatch);

            // Text starts four frame-scale units below the panel's top edge and to the right of
            // the portrait; the HP line sits 9 units under the name.
            float Downwards = VSCALE.Y * -0.5f;
            Downwards += CenterFrame.scale * 4;

            float SideWay = VSCALE.X * -0.5f;
            SideWay += portrait.Portrait.scale * 40;

            TextFunctions.DrawTextWithDropShadow
                (NAME, RenderMath.GetPixelSizeBestMatch(1), Location + new Vector2(SideWay, Downwards) + Offset, Color.White, 1, AssetContainer.springFont, spritebatch);

            Downwards += 9;


            TextFunctions.DrawTextWithDropShadow
                ("HP: " + renderer.Ref_characterstatus.Health.ToString(), RenderMath.GetPixelSizeBestMatch(2), Location + new Vector2(SideWay, Downwards) + Offset,
                Color.White, 1, AssetContainer.springFont, spritebatch);



            characterHUD.characterstatusHUD.DrawStatuses(spritebatch, Location + Offset + new Vector2(45 , -10), ref_Characterstatus);

            // For an enemy on the enemies' turn, the highlight stays only if this enemy's attack
            // is still animating, its turn is not complete, or it still has actions. Enemies that
            // have finished drop the highlight.
            if (enemy != null)
            {
                if (IsThisUnitsTurn)
                {
                    IsThisUnitsTurn = false;
                    if (enemy.monsterrenderer.attackanimator.IsActive())
                    {
                        IsThisUnitsTurn = true;
                    }
                    else if (enemy.monsterrenderer.IsTurnComplete() == false)
                    {
                        IsThisUnitsTurn = true;
                    }
                    else if (REF_turnstatus.HasActionsLeft())
                    {
                        IsThisUnitsTurn = true;
                    }
                }
            }
            

            characterHUD.characterstatusHUD.DrawHealthBar(spritebatch, Location + Offset, IsEnemy, IsThisUnitsTurn);

            // Dims the panel at half alpha once the unit has no actions left and is not currently
            // highlighted.
            if (REF_turnstatus.HasActionsLeft() == false && IsThisUnitsTurn == false)
            {
                CenterFrameOVER.SetAlpha(0.5f);
                CenterFrameOVER.Draw(spritebatch, AssetContainer.SpriteSheet, Location + Offset, InnerVSCALE);
            }
        }
    }
}
