/*
 * Runs the screen where a pet monster spends one skill point. MonsterSkillsManager reads the pet
 * at the static MonsterIndex, shows it with a background, heading, particles and spinner, and
 * hands input to a MonsterSkillTree built from the same pet. The tree lists three skill rows; the
 * first point added marks it Done, raises the pet's stored level for that skill and disables every
 * row. Closing saves the player, returns to gameplay and, on the premium PC build, rebuilds pet
 * powers with the upgraded skill.
 */
using System.Collections.Generic;
using GalvoVio;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Cards;
using DecksAndDungeons.Enemy_Data;
using DecksAndDungeons.CardShop.CardReveal;
using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.MonsterSkills;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.PlayerDir.Mnstr;
using DecksAndDungeons.TitleScreen;

namespace DecksAndDungeons.MonstersKills
{
    class MonsterSkillsManager
    {

        BGImage bgimage;

        /// <summary>
        /// Index into player.petmonsters.pets; it must be set before the constructor runs, because
        /// both the renderer and the skill tree read that pet there.
        /// </summary>
        internal static int MonsterIndex;


        SimpleEnemyRenderer simplerenderer;
        MonsterSkillTree skilltree;
        ScreenHeading headomg;
        SpinnyStuff spinner;

        CloseButton close;
        LerpHandler_Float closelerp;
        public MonsterSkillsManager(Player player)
        {

            bgimage = new BGImage();
            simplerenderer = new SimpleEnemyRenderer(player.petmonsters.pets[MonsterIndex].monster, true, 0);
            skilltree = new MonsterSkillTree(player.petmonsters.pets[MonsterIndex]);
            simplerenderer.scale = RenderMath.GetPixelSizeBestMatch(2);
            simplerenderer.vLocation = new Vector2(265f, 300);
            headomg = new ScreenHeading("Monster Skill Point Unocked", 400, false);
            spinner = new SpinnyStuff(RarityType.Common, true, true);
            spinner.StartFlip();
            close = new CloseButton();
            closelerp = new LerpHandler_Float();
            // Its Value times 900 is the close button's x offset in Draw, so the button sits at x
            // 0 only when Value is 0.
            closelerp.SetLerp(true, 1, 0, 3, false);
        }
        public void UpdateMonsterSkillsManager(Player player, float DeltaTime)
        {
            spinner.UpdateSpinnySTuff(DeltaTime);

            TitleScreenManager.upwardsparticles.UpdateUpwardsParticles(DeltaTime, true);
            skilltree.UpdateMonsterSkillTree(player, DeltaTime);

            // The lerp only advances once the tree reports a point spent.
            if (skilltree.Done)
            {
                closelerp.UpdateLerpHandler(DeltaTime);
            }

            // Exact comparison with 0: the close button is not even updated while the lerp is away
            // from 0.
            if (closelerp.Value == 0)
                if (close.UpdateCloseButton(Vector2.Zero, player))
                {
                    Game1.SetNextGameState(GAMESTATE.GamePlay);
                    Game1.screenfade.BeginFade(true);

                    // Saved before pet powers are rebuilt; the pet's SkillLevels was already
                    // raised by the tree when the point was spent.
                    player.SaveThisPlayer(false, false);
                    if (DebugFlags.IsPremiumPCVersion)
                    {
                        PlayerLiveStats.petpowers.SetUpPetPowers(player.petmonsters.GetSelectedPetMonster_MonsterPet(-1), false, false,
                       skilltree.petskillupgraded);
                    }
                }
        }
        public void DrawMonsterSkillsManager()
        {
            bgimage.DrawBGImage(Vector2.Zero, AssetContainer.pointspritebatch);

            TitleScreenManager.upwardsparticles.DrawUpwardsParticles(Vector2.Zero,
                AssetContainer.pointspritebatch05, 0.5f, 1);
            headomg.DrawScreenHeading(new Vector2(512,70), AssetContainer.pointspritebatch, 1);
            // The spinner is drawn at the monster's location and before it, so it shows behind the
            // monster.
            spinner.DrawSpinnySTuff(simplerenderer.vLocation, 5, AssetContainer.pointBlendBatch02, 2);
            simplerenderer.DrawSimpleEnemyRenderer(Vector2.Zero, AssetContainer.pointspritebatch03);


            skilltree.DrawMonsterSkillTree();


            close.DrawCloseButton(new Vector2(closelerp.Value*900, 0), 1);
        }
    }

    class MonsterSkillTree
    {
        /// <summary>
        /// Set once, when the first point is added; after that no row can add a point on this
        /// screen.
        /// </summary>
        public bool Done;

        List<SkillTreeEntry> skilltreeentry;
        MonsterPet REF_petmonster;

        MosnterSkillTextBox monsterskilltextbox;

        /// <summary>
        /// Row highlighted for controller input and described in the text box; kept within 0 to 2
        /// by the direction handling.
        /// </summary>
        int SelectedIndex;
        /// <summary>
        /// Parallel to skilltreeentry and to the pet's SkillLevels: index i is the same skill in
        /// all three.
        /// </summary>
        PetSkill[] skills;

        GalvoVio.Buttons.ButtonRepeater repeater;

        public PetSkill petskillupgraded;
        public MonsterSkillTree(MonsterPet petmonster)
        {
            REF_petmonster = petmonster;

            Done = false;
            skills = PetSkillData.GetSkills(petmonster.monster);
            skilltreeentry = new List<SkillTreeEntry>();
            for (int i =0;i< skills.Length;i++)
            {
                skilltreeentry.Add(new SkillTreeEntry(skills[i], petmonster.SkillLevels[i]));
                // Rows are stacked 100 units apart: y 200, 300 and 400 for indices 0 to 2.
                skilltreeentry[i].Location = new Vector2( 760,200 + i*100);

            }
            SelectedIndex = 0;

            monsterskilltextbox = new MosnterSkillTextBox(skills[0],
                skilltreeentry[0].ThisLevel);

            repeater = new GalvoVio.Buttons.ButtonRepeater();
        }
        public void UpdateMonsterSkillTree(Player player, float DeltaTime)
        {
            GalvoVio.Buttons.DirectionPressed DrctnP;
            bool ShouldPlayClick = false;
            bool SelectionChanged = false;



            if (repeater.UpdateMenuRepeats(DeltaTime, out DrctnP, player.inputmap.HeldButtons[(int)ButtonPressed.AnyDown],
                player.inputmap.HeldButtons[(int)ButtonPressed.AnyUp], false, false, false))
            {
                // Any reported direction other than Down is treated as up.
                if (DrctnP == GalvoVio.Buttons.DirectionPressed.Down)
                {
                    if (SelectedIndex<2)
                    {
                        ShouldPlayClick = true;
                        SelectionChanged = true;
                        SelectedIndex++;
                    }
                }
                else
                {
                    if (SelectedIndex > 0)
                    {

                        ShouldPlayClick = true;
                        SelectionChanged = true;
                        SelectedIndex--;
                    }
                }
            }
            
            for (int i=0;i< skilltreeentry.Count;i++)
            {
                bool ReturnBool;
                if (skilltreeentry[i].UpdateSkillEntry(DeltaTime, player,
                    Vector2.Zero, out ReturnBool, SelectedIndex==i && 
                    GameFlags.IsUsingController))
                {
                    if (!Done)
                    {
                        Done = true;
                        
                        // Writes straight into the pet object; the entry has already raised its
                        // own displayed ThisLevel.
                        REF_petmonster.SkillLevels[i]++;
                        petskillupgraded = skills[i];

                        // Disabling every row, including the one just used, is what limits the
                        // screen to a single point.
                        for (int t=0;t< skilltreeentry.Count;t++)
                        {
                            skilltreeentry[t].DisableButton();
                        }

                    }
                }
                // Hovering a row with the mouse selects it and rebuilds the description for that
                // row's current level.
                if (ReturnBool)
                {
                    if (SelectedIndex!=i)
                    {
                        ShouldPlayClick = true;
                        SelectedIndex = i;
                        monsterskilltextbox = new MosnterSkillTextBox(skills[i],
                           skilltreeentry[i].ThisLevel);
                    }
                    
                }
            }

            // Keyboard or controller moves rebuild the description after the loop, using the new
            // SelectedIndex.
            if (SelectionChanged)
            {
                monsterskilltextbox = new MosnterSkillTextBox(skills[SelectedIndex],
                          skilltreeentry[SelectedIndex].ThisLevel);
            }




            // At most one click per frame, even if both a key move and a hover changed the
            // selection.
            if (ShouldPlayClick)
            {
                Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.PopClick, 0, 1, 0);
            }

        }
        public void DrawMonsterSkillTree()
        {
            for (int i = 0; i < skilltreeentry.Count; i++)
            {
                skilltreeentry[i].DrawSkillEntry(Vector2.Zero, SelectedIndex == i && GameFlags.IsUsingController);


            }

            monsterskilltextbox.DrawMosnterSkillTextBox();
        }
    }
}
