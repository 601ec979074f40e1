/*
 * Starts a fusion when the player's living pet kills a monster of its own type. CheckStartFuse,
 * given the defeated monster, records the fusion in the run inventory and stores the victim's type
 * and skins in static fields. It then schedules the fusion state. A RogueFuseManager built for
 * that state reads those statics to drive a FusionCompleteManager, so CheckStartFuse must run
 * first. Its update returns to gameplay once the fusion screen reports it is done.
 */
using DecksAndDungeons.Characters;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.MonsterFusion;
using FusionComplete = DecksAndDungeons.MonsterFusion.FusionComplete;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.PlayerDir.Mnstr;
using GalvoVio;
using System.Collections.Generic;

namespace DecksAndDungeons.RogueFusion
{
    class RogueFuseManager
    {
        FusionComplete.FusionCompleteManager fusioncomplete;
        /// <summary>
        /// Skins for the fusion screen, rebuilt by CheckStartFuse: the victim's skin first, then
        /// the pet's skin if it differs.
        /// </summary>
        static List<int> skins;
        static CharacterType fusethis;

        /// <summary>
        /// Set true by the constructor when the selected pet is below level 100 and of the fused
        /// type; nothing shown here sets it back to false.
        /// </summary>
        internal static bool LivingMonsterWillLevelUp;

        public RogueFuseManager(Player player)
        {
            if (player.petmonsters.GetSelectedPetMonster_MonsterPet() != null)
            {
                if (player.petmonsters.GetSelectedPetMonster_MonsterPet().Level < 100)
                {
                    if (player.petmonsters.GetSelectedPetMonster_MonsterPet().monster == fusethis)
                    {
                        LivingMonsterWillLevelUp = true;
                    }
                }

            }
                // Built whether or not a pet is selected, from whatever fusethis and skins
                // CheckStartFuse last left.
                fusioncomplete = new FusionComplete.FusionCompleteManager(fusethis, player, true, 0, skins, 1, true);
        }

        /// <summary>
        /// Acts only when the pet is alive, no forced pet is in use, and the selected pet has the
        /// victim's type and a level under 99.
        /// </summary>
        internal static void CheckStartFuse(MonsterRenderer victi, Player player, bool PetIsAlive)
        {
            if (!PetIsAlive)
            {
                return;
            }

            // Reset before the forced-pet check, so a forced pet leaves the list empty.
            skins = new List<int>();

            if (player.livestats.inventory_CollectedThisRun.ForcedPetID > -1)
            {
                CharacterType petT = player.livestats.inventory_CollectedThisRun.TempMonster.monster;
                CharacterType killedT = victi.charactertype;

                return;
            }

            if (player.petmonsters.GetSelectedPetMonster_MonsterPet() != null)
            {
                // The loop only finds the selected pet's position in pets; after the first match
                // that fuses, it breaks out.
                for (int i = 0; i < player.petmonsters.pets.Count; i++)
                {
                    if (player.petmonsters.GetSelectedPetMonster_MonsterPet() == player.petmonsters.pets[i])
                    {
                        if (player.petmonsters.pets[i].monster == victi.charactertype && player.petmonsters.pets[i].Level < 99)
                        {
                            // A victim skin the player does not yet own, and above zero, is logged
                            // as newly found this run.
                            if (!player.petmonsters.PetSkins[(int)(victi.charactertype)].skins.Contains(victi.ThisSkn))
                            {
                                if (victi.ThisSkn > 0)
                                {
                                    player.livestats.inventory_CollectedThisRun.NewSkins.Add(new Vector2Int((int)(victi.charactertype), victi.ThisSkn));
                                }
                            }

                            player.livestats.inventory_CollectedThisRun.Fused.Add(player.petmonsters.pets[i]);
                            player.livestats.inventory_CollectedThisRun.FusedSKIN.Add(player.petmonsters.pets[i].Skin);


                            // The victim is added to BasementPets with its own type and skin.
                            player.petmonsters.BasementPets.Add(new MonsterPet(victi.charactertype, 0, new Vector2Int(-1, -1), victi.ThisSkn));
                            skins.Add(victi.ThisSkn);
                            if (victi.ThisSkn != player.petmonsters.pets[i].Skin)
                            {
                                skins.Add(player.petmonsters.pets[i].Skin);
                            }
                            fusethis = victi.charactertype;
                            Game1.SetNextGameState(GAMESTATE.RogueFusionSetUp);
                            Game1.screenfade.BeginFade(true);

                            // Walks backwards and removes one captured entry, the last one in the
                            // list with the victim's type and skin.
                            for (int k = player.livestats.capturedmonsters.Count - 1; k > -1; k--)
                            {
                                if (player.livestats.capturedmonsters[k].charactertype == victi.charactertype && victi.ThisSkn == player.livestats.capturedmonsters[k].Skin)
                                {
                                    player.livestats.capturedmonsters.RemoveAt(k);
                                    break;
                                }
                            }
                            break;

                        }
                    }
                }
            }
        }

        public void UpdateRogueFuseManager(float DeltaTime, Player player)
        {
            if (fusioncomplete.UpdateFusionCompleteManager(player,DeltaTime))
            {
                Game1.SetNextGameState(GAMESTATE.GamePlay);
                Game1.screenfade.BeginFade(true);
            }
        }

        public void DrawRogueFuseManager()
        {
             fusioncomplete.DrawFusionCompleteManager();

        }
    }
}
