/*
 * Holds the rewards gathered during one dungeon run so they can be kept or rolled back: gold and
 * dust counters, card indices, captured monsters as (character type, skin) pairs, fused pets with
 * their earlier skins, new skins, and the gold balance when the run began. CommitAndSave turns
 * captured monsters into basement pets, saves the player and starts fresh lists. RemoveAllEarned
 * instead takes each reward back from the player. TryToSwitchMonster and SwitchMonsterToNewCatch
 * append a caught monster to the player's pet list mid-run and record its index in ForcedPetID.
 * CommitAndSave and RemoveAllEarned then take that pet out of the list again.
 */
using System;
using System.Collections.Generic;

namespace DecksAndDungeons.PlayerDir
{
    class TempInventory
    {
        /// <summary>
        /// Index in player.petmonsters.pets of the pet appended mid-run by SwitchMonsterToNewCatch,
        /// or -1 when there is none; TempMonster holds the same pet object so CommitAndSave can put
        /// it back after saving.
        /// </summary>
        public int ForcedPetID = -1;

        /// <summary>
        /// X is the character type cast to int and Y is the skin, as added by CapturedAMonster;
        /// RemoveAllEarned matches captured monsters on both values.
        /// </summary>
        public List<GalvoVio.Vector2Int> Monsters;        
          public List<int> Cards;


        private GalvoVio.Objects.NumberObfiscatorV1 GLD;
        private GalvoVio.Objects.NumberObfiscatorV1 DUSTS;

        /// <summary>
        /// Fused and FusedSKIN are parallel lists: FusedSKIN[i] is the skin that RemoveAllEarned
        /// gives back to Fused[i].
        /// </summary>
        public List<DecksAndDungeons.PlayerDir.Mnstr.MonsterPet> Fused;
        public List<int> FusedSKIN;
        /// <summary>
        /// X indexes player.petmonsters.PetSkins and Y is the skin value removed from that entry on
        /// rollback.
        /// </summary>
        public List<GalvoVio.Vector2Int> NewSkins;
        /// <summary>
        /// Gold balance when this object was built or last committed; RemoveAllEarned sets the
        /// player's gold straight back to it.
        /// </summary>
        private GalvoVio.Objects.NumberObfiscatorV1 GoldAtStart;

        public DecksAndDungeons.PlayerDir.Mnstr.MonsterPet TempMonster;

        /// <summary>
        /// Filled by CommitAndSave and never cleared there, so TryToSwitchMonster still sees
        /// monsters from every earlier commit made through this object.
        /// </summary>
        private List<CapturedMonster> PetsAddedToTheBasement;

        public TempInventory(Player player)
        {
            Monsters = new List<GalvoVio.Vector2Int>();
            Cards = new List<int>();
            NewSkins = new List<GalvoVio.Vector2Int>();
            Fused = new List<DecksAndDungeons.PlayerDir.Mnstr.MonsterPet>();
            GLD = new GalvoVio.Objects.NumberObfiscatorV1();
            DUSTS = new GalvoVio.Objects.NumberObfiscatorV1();
            FusedSKIN = new List<int>();
            // The starting gold is read from the player here, so a rollback restores the balance
            // from the moment this object was created.
            GoldAtStart = new GalvoVio.Objects.NumberObfiscatorV1(player.stats.GetGC(false));
            PetsAddedToTheBasement = new List<CapturedMonster>();
        }

        /// <summary>
        /// Order matters here: the mid-run pet is removed before the save and appended again
        /// afterwards. The saved pet list therefore leaves it out, while the run in progress keeps
        /// it.
        /// </summary>
        public void CommitAndSave(Player player)
        {
            if (ForcedPetID > -1)
            {
                player.petmonsters.pets.RemoveAt(ForcedPetID);
            }



            // Walks backwards, so captured monsters reach the basement in reverse capture order.
            for (int i = player.livestats.capturedmonsters.Count - 1; i > -1; i--)
            {
                PetsAddedToTheBasement.Add(player.livestats.capturedmonsters[i]);
                player.petmonsters.AddMonsterPetToBasement(player.livestats.capturedmonsters[i].charactertype, player.livestats.capturedmonsters[i].Skin, true);
            }

            // Emptied so that a later commit cannot add the same captured monsters to the basement
            // a second time.
            player.livestats.capturedmonsters = new List<CapturedMonster>();


            player.SaveThisPlayer(false, false);

            Monsters = new List<GalvoVio.Vector2Int>();
            Cards = new List<int>();

            GLD = new GalvoVio.Objects.NumberObfiscatorV1();
            DUSTS = new GalvoVio.Objects.NumberObfiscatorV1();
            Fused = new List<DecksAndDungeons.PlayerDir.Mnstr.MonsterPet>();
            NewSkins = new List<GalvoVio.Vector2Int>();
            FusedSKIN = new List<int>();
            // Rebased to the current gold, so a later RemoveAllEarned only undoes gold gained
            // after this commit.
            GoldAtStart = new GalvoVio.Objects.NumberObfiscatorV1(player.stats.GetGC(false));

            if (ForcedPetID > -1)
            {
                player.petmonsters.pets.Add(TempMonster);
            }

        }

        /// <summary>
        /// If PetsAddedToTheBasement has no unused entry, the first unused captured monster is
        /// switched in. Otherwise, or when no captured monster is unused, the first captured
        /// monster is taken whatever its HasBeenUsed flag. With no captured monsters nothing
        /// switches and ReassignPetPowers stays false.
        /// </summary>
        public void TryToSwitchMonster(Player player, DecksAndDungeons.GamePlay.Hero.HeroManager heromanager, out bool ReassignPetPowers)
        {
            if (ForcedPetID > -1)
            {
                // Drops the earlier forced pet first, so at most one mid-run pet sits in the list.
                player.petmonsters.pets.RemoveAt(player.livestats.inventory_CollectedThisRun.ForcedPetID);
                player.livestats.inventory_CollectedThisRun.ForcedPetID = -1;
            }

            ReassignPetPowers = false;

            bool MonsterHasBeenSwapped = false;

            for (int i = 0; i < PetsAddedToTheBasement.Count; i++)
            {
                if (MonsterHasBeenSwapped == false)
                {
                    if (PetsAddedToTheBasement[i].HasBeenUsed == false)
                    {
                        MonsterHasBeenSwapped = true;
                    }
                }
            }
            if (MonsterHasBeenSwapped == false)
            {
                for (int i = 0; i < player.livestats.capturedmonsters.Count; i++)
                {
                    if (player.livestats.capturedmonsters[i].HasBeenUsed == false)
                    {
                        MonsterHasBeenSwapped = true;
                        // swap this monster in.

                        SwitchMonsterToNewCatch(player.livestats.capturedmonsters[i], player, heromanager, out ReassignPetPowers);
                        return;
                    }
                }
            }

            // Runs at most once. It only checks that the list is non-empty and then switches in
            // element 0.
            for (int i = 0; i < player.livestats.capturedmonsters.Count; i++)
            {
                MonsterHasBeenSwapped = true;
                SwitchMonsterToNewCatch(player.livestats.capturedmonsters[i], player, heromanager, out ReassignPetPowers);
                return;
            }

        }

        /// <summary>
        /// When a forced pet is already present, this only sets ReassignPetPowers. Otherwise it
        /// appends the pet, records its max HP, switches the hero to it and rebuilds the static pet
        /// powers. For example, with 3 pets the new one lands at index 3 and ForcedPetID becomes 3.
        /// </summary>
        private void SwitchMonsterToNewCatch(CapturedMonster switchtothis, Player player, DecksAndDungeons.GamePlay.Hero.HeroManager heromanager, out bool ReassignPetPowers)
        {
            ReassignPetPowers = true;

            if (ForcedPetID == -1)
            {
                switchtothis.HasBeenUsed = true;

                player.petmonsters.AddMonsterPet(switchtothis.charactertype, 0, new GalvoVio.Vector2Int(), switchtothis.Skin);


                switchtothis.PlayerMonstersIndex = player.petmonsters.pets.Count - 1;

                player.livestats.HPForSwap.Add(player.petmonsters.pets[player.petmonsters.pets.Count - 1].GetMaxHP());

                heromanager.SwitchPetMidGame(player, player.petmonsters.pets.Count - 1, false);
                PlayerLiveStats.petpowers = new PetPowers();
                PlayerLiveStats.petpowers.SetUpPetPowers(player.petmonsters.pets[player.petmonsters.pets.Count - 1], true, true, DecksAndDungeons.MonstersKills.PetSkill.Count);
                ReassignPetPowers = true;





                ForcedPetID = player.petmonsters.pets.Count - 1;
                TempMonster = player.petmonsters.pets[player.petmonsters.pets.Count - 1];
            }
        }

        /// <summary>
        /// Undoes the run's rewards and reports whether any gold, dust, cards, monsters or fused
        /// pets had been gained; new skins are removed but do not count. Gold and dust are spent at
        /// most down to the current balance: with 50 gold held and 80 earned, 50 is spent.
        /// </summary>
        public bool RemoveAllEarned(Player player)
        {
            bool SomethingWasEarned = false;

            int tempint = GLD.SmartGetValue(false, 100000);
            if (tempint > 0)
            {
                SomethingWasEarned = true;
            }
            if (player.stats.GetGC(true) < tempint)
            {
                player.stats.SpendGC(player.stats.GetGC(true));
            }
            else
            {
                player.stats.SpendGC(tempint);
            }

            int TempDust = DUSTS.SmartGetValue(false, 100000);
            if (TempDust > 0)
            {
                SomethingWasEarned = true;
            }
            if (player.stats.GetQDst(true) < TempDust)
            {
                player.stats.SpendQDst(player.stats.GetQDst(true));
            }
            else
            {
                player.stats.SpendQDst(TempDust);
            }

            if (Cards.Count > 0)
            {
                SomethingWasEarned = true;
            }

            for (int i = 0; i < Cards.Count; i++)
            {
                player.cardCollection.RemoveCardInRogue(Cards[i]);
            }

            if (Monsters.Count > 0)
            {
                SomethingWasEarned = true;
            }

            if (ForcedPetID > -1)
            {
                player.petmonsters.pets.RemoveAt(ForcedPetID);
                ForcedPetID = -1;
            }

            // Iterates backwards so RemoveAt(i) does not shift entries still to be visited. Each
            // run entry removes at most one matching captured monster, because the inner loop
            // stops at its first match.
            for (int i = Monsters.Count - 1; i > -1; i--)
            {
                bool FoundMonster = false;
                for (int j = player.livestats.capturedmonsters.Count - 1; j > -1; j--)
                {
                    if (Monsters[i].X == (int)player.livestats.capturedmonsters[j].charactertype && player.livestats.capturedmonsters[j].Skin == Monsters[i].Y)
                    {
                        Monsters.RemoveAt(i);
                        player.livestats.capturedmonsters.RemoveAt(j);
                        FoundMonster = true;
                    }

                    if (FoundMonster)
                    {
                        break;
                    }
                }

            }


            if (Fused.Count > 0)
            {
                SomethingWasEarned = true;
            }
            // Fused pets are matched by reference in the pet list. Each match is levelled down and
            // given back its old skin, and any run monster still listed with the same type is
            // dropped from Monsters.
            for (int i = Fused.Count - 1; i > -1; i--)
            {
                for (int j = 0; j < player.petmonsters.pets.Count; j++)
                {
                    if (Fused[i] == player.petmonsters.pets[j])
                    {
                        player.petmonsters.pets[j].LevelDown();

                        player.petmonsters.pets[j].Skin = FusedSKIN[i];

                        for (int k = Monsters.Count - 1; k > -1; k--)
                        {
                            if (Monsters[k].X == (int)Fused[i].monster)
                            {
                                Monsters.RemoveAt(k);
                            }
                        }
                    }
                }
            }

            for (int i = 0; i < NewSkins.Count; i++)
            {
                player.petmonsters.PetSkins[NewSkins[i].X].skins.Remove(NewSkins[i].Y);
            }

            // Overrides the gold spend above by setting the balance straight back to the stored
            // starting value.
            player.stats.SetGC(GoldAtStart.SmartGetValue(false, 0));
            return SomethingWasEarned;

        }



        public void CapturedAMonster(DecksAndDungeons.Characters.CharacterType character, int SKin)
        {
            Monsters.Add(new GalvoVio.Vector2Int((int)character, SKin));
        }

        public int GetDust()
        {
            return DUSTS.GetUnvallidatedValue();
        }

        public int GetCoins()
        {
            return GLD.GetUnvallidatedValue();// DONT compare againt current ingame coins, people could collect over there 99,999,999 (max) coins.
        }

        public void AddQuantumDust(int Dust)
        {
            DUSTS.SmartAddValue_MinimumThreshold(false, Dust, 0, 0);
        }

        public void AddCard(int CardIndex)
        {
            Cards.Add(CardIndex);
        }

        public void AddGold(int GoldToAdd)
        {
            GLD.SmartAddValue_MinimumThreshold(false, GoldToAdd, 0, 0);
        }





    }
}
