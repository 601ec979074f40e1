using DecksAndDungeons.Cards;
using DecksAndDungeons.DeadMan;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.GamePlay.Items.IComponents;
using DecksAndDungeons.GamePlay.Items.OnMap;
using DecksAndDungeons.GamePlay.StatusEffect;
using DecksAndDungeons.Items;
using DecksAndDungeons.PlayerDir;
using GalvoVio;

namespace DecksAndDungeons.GamePlay.MapStatus
{
    /// <summary>
    /// One item or effect lying on a tile: a crate, pot or barrel, a pickup, a trap, a bomb, fire,
    /// poison, spikes or the rogue exit. What it does comes from the components it carries; an item
    /// whose kind has no art has no renderer.
    /// </summary>
    class TileItem_Or_Effect
    {
        public Vector2Int ParentLocation;
        public ItemType itemtype;
        public ItemRenderer itemrenderer;

        public Item_EventCycle eventcycle;
        public FireComponent firecomponent;
        public FireComponent ElementalFirecomponent;
        /// <summary>
        /// Turns an effect such as fire or poison lasts.
        /// </summary>
        public TargetCountDown lifetimer;
        /// <summary>
        /// Turns until a bomb goes off.
        /// </summary>
        public TargetCountDown countdown;
        public Explosion explosion;
        public RogueExit rogueexit;

        HealthComponent healthcomponent;
        CoinDrop coindrop;
        EnergyPickUp energypickup;
        MouldPickUp mouldpickup;
        PoisonComponent poison;
        Freeze_Trap freezetrap;
        AnimateInsteadofKillThis animateinsteadofkill;
        bool DetonateOnShoot;
        bool TrapSprung;
        /// <summary>
        /// Set once the item is used up; it is dropped from the map on its next update.
        /// </summary>
        bool IsDead;

        public TileItem_Or_Effect(Vector2Int _ParentLocation, ItemType _itemtype)
        {
            ParentLocation = new Vector2Int(_ParentLocation);
            itemtype = _itemtype;
            ItemInfo iteminfo = ItemData.GetItemInfo(itemtype);
            if (iteminfo != null)
            {
                itemrenderer = new ItemRenderer(iteminfo, ParentLocation, itemtype);
            }
            if (itemtype == ItemType.RogueExit && itemrenderer != null)
            {
                rogueexit = new RogueExit(itemrenderer);
            }
        }

        /// <summary>
        /// What a card leaves where it lands, at the card's level: fire that burns for its lifetime,
        /// a bomb counting down to its blast, a trap that closes on the first foe to step in,
        /// poison, or spikes.
        /// </summary>
        public TileItem_Or_Effect(Vector2Int _ParentLocation, SpecialCardEffect effect, CardInfo card, int CardLevel, int Damage, bool WasCreatedInPlayerTurn)
            : this(_ParentLocation, effect.effecttype == SpecialEffectType.ElementalFire ? ItemType.ElementalFire : effect.ItemTypeForRender)
        {
            int LifeTime = effect.FireLifeTime > 0 ? effect.FireLifeTime : effect.TurnLengthOfEffect;
            switch (effect.effecttype)
            {
                case SpecialEffectType.Fire:
                case SpecialEffectType.ElementalFire:
                    if (effect.effecttype == SpecialEffectType.Fire)
                    {
                        firecomponent = new FireComponent(Damage, false);
                    }
                    else
                    {
                        ElementalFirecomponent = new FireComponent(Damage, true);
                    }
                    lifetimer = new TargetCountDown(LifeTime, false, WasCreatedInPlayerTurn, false);
                    lifetimer.IsFire = true;
                    if (PlayerLiveStats.deadmansskills.HasThisSkill(SkillItem.EndlessFire))
                    {
                        lifetimer.SetEternalFlame();
                    }
                    break;
                case SpecialEffectType.Bomb:
                    DetonateOnShoot = effect.WillDetonateOnShoot;
                    countdown = new TargetCountDown(effect.TurnLengthOfEffect, true, WasCreatedInPlayerTurn, false);
                    // The blast is the effect's own damage card (the bomb's extra value as fire
                    // damage) when it has one.
                    CardInfo blast = effect.damagecard != null ? effect.damagecard : card;
                    explosion = new Explosion(blast, CardLevel, effect.damagecard != null ? effect.damagecard.Damage : Damage, WasCreatedInPlayerTurn && PlayerLiveStats.deadmansskills.HasThisSkill(SkillItem.ImmunityToSelfSetExplosions));
                    break;
                case SpecialEffectType.Trap:
                    freezetrap = new Freeze_Trap(effect.TurnLengthOfEffect, WasCreatedInPlayerTurn, Damage);
                    break;
                case SpecialEffectType.PoisonPool:
                    poison = new PoisonComponent(Damage);
                    lifetimer = new TargetCountDown(LifeTime, false, WasCreatedInPlayerTurn, false);
                    break;
                case SpecialEffectType.TimedSpikes:
                case SpecialEffectType.SpikePit:
                    CreateEventCycle(effect.TurnLengthOfEffect, 0);
                    break;
            }
        }

        public void MakeDestructable(int Health)
        {
            healthcomponent = new HealthComponent(Health);
        }

        public void MakeMollahCrate(int Coins)
        {
            coindrop = new CoinDrop(Coins);
        }

        public void MakeEnergyPickUp(int Energy)
        {
            energypickup = new EnergyPickUp(Energy);
        }

        public void MakeMouldImmunity()
        {
            mouldpickup = new MouldPickUp();
        }

        public void CreateEventCycle(int FullCycle, int ThisCycle)
        {
            eventcycle = new Item_EventCycle(FullCycle, ThisCycle);
        }

        public bool IsABomb()
        {
            return !IsDead && ItemData.IsThisABomb(itemtype);
        }

        public bool IsPotOrCrate()
        {
            return !IsDead && healthcomponent != null;
        }

        public bool IsThisOnFire()
        {
            return !IsDead && (firecomponent != null || ElementalFirecomponent != null);
        }

        public bool IsAnOpenTrap()
        {
            return !IsDead && ItemData.ItsATrap(itemtype) && !TrapSprung;
        }

        public bool IsAClosedTrap()
        {
            return !IsDead && ItemData.ItsATrap(itemtype) && TrapSprung;
        }

        /// <summary>
        /// Crates, pots and barrels stand in the way. Nothing new may be placed on a bomb, a trap or
        /// the exit either.
        /// </summary>
        public bool IsBlocking(bool CheckingForObjectPlacement)
        {
            if (IsPotOrCrate())
            {
                return true;
            }
            if (CheckingForObjectPlacement && !IsDead)
            {
                return ItemData.IsThisABomb(itemtype) || ItemData.ItsATrap(itemtype) || itemtype == ItemType.RogueExit;
            }
            return false;
        }

        public int GetAllStandardFireDamage()
        {
            if (IsDead || firecomponent == null)
            {
                return 0;
            }
            return firecomponent.GetDamage(false);
        }

        /// <summary>
        /// A crate, pot or barrel takes the hit and breaks open at no health: its coins are paid,
        /// its energy given and its mould antidote dropped on the tile. A bomb that goes off when
        /// shot is set off. True when something here reacted.
        /// </summary>
        public bool AttackedHere(AttackValues attackvalues)
        {
            if (IsDead)
            {
                return false;
            }
            if (healthcomponent != null)
            {
                if (healthcomponent.AttackedThis(attackvalues))
                {
                    BreakOpen();
                }
                return true;
            }
            if (DetonateOnShoot && IsABomb())
            {
                BlowUpBomb();
                return true;
            }
            return false;
        }

        void BreakOpen()
        {
            IsDead = true;
            if (itemrenderer != null)
            {
                itemrenderer.KillThis();
            }
            if (coindrop != null)
            {
                coindrop.Destroy(ParentLocation);
            }
            if (energypickup != null)
            {
                PlayerLiveStats.gnrg(energypickup.Energy, TileMath.GetTileToWorldSpace(ParentLocation));
            }
            if (mouldpickup != null)
            {
                TileItem_Or_Effect antidote = new TileItem_Or_Effect(ParentLocation, ItemType.MouldImmunity);
                antidote.MakeMouldImmunity();
                GamePlayManager.itemsmanager.AddItem(antidote, true);
            }
        }

        /// <summary>
        /// Fire burns (the tile's totals come in by ref, so each kind lands once), poison hurts, an
        /// open trap closes on a unit of the other side, and the hero picks up a mould antidote.
        /// </summary>
        public void CharacterMovedHere(MonsterRenderer Character, ref int ElementalFireDamage_Biggest, ref int StandardFireDamage)
        {
            if (IsDead)
            {
                return;
            }
            if (firecomponent != null)
            {
                firecomponent.DoDamage(Character, true, ref ElementalFireDamage_Biggest, ref StandardFireDamage);
            }
            if (ElementalFirecomponent != null)
            {
                ElementalFirecomponent.DoDamage(Character, true, ref ElementalFireDamage_Biggest, ref StandardFireDamage);
            }
            if (poison != null)
            {
                poison.DoDamage(Character);
            }
            if (freezetrap != null && !TrapSprung && freezetrap.SetByPlayer != Character.IsPlayerCharacter)
            {
                TrapSprung = true;
                if (freezetrap.WoundDamage > 0)
                {
                    Character.DoDamage(new AttackValues(freezetrap.WoundDamage), out int DamageDone);
                }
                animateinsteadofkill = new AnimateInsteadofKillThis(0.5f, freezetrap.TurnsToFreeze, itemtype);
                animateinsteadofkill.Active = true;
                animateinsteadofkill.SetCharacterRefForFreee(Character);
            }
            if (mouldpickup != null && healthcomponent == null && !mouldpickup.HasBeenCollected && Character.IsPlayerCharacter && !Character.IsPet)
            {
                mouldpickup.HasBeenCollected = true;
                GamePlayManager.statuseffect.PickedUpImmunity(MainStatus.Mould);
                IsDead = true;
            }
        }

        /// <summary>
        /// The blast goes off over the tiles in range and the bomb is gone; a bomb already spent does
        /// nothing, so the blast reaching its own tile does not set it off again.
        /// </summary>
        public void BlowUpBomb()
        {
            if (IsDead || explosion == null)
            {
                return;
            }
            IsDead = true;
            if (itemrenderer != null)
            {
                itemrenderer.KillThis();
            }
            explosion.DoExplode(ParentLocation, ExplosionShape.PlusAndX);
        }

        /// <summary>
        /// A bomb counts down on the hero's pre-move pass and the enemies' turn; fire, poison and
        /// spikes on the turn passes. True when the item is spent and leaves the map.
        /// </summary>
        public bool StartTurn(bool IsEnemyTurn, bool PreHeroMove)
        {
            if (IsDead)
            {
                return true;
            }
            if (countdown != null && (PreHeroMove || IsEnemyTurn))
            {
                if (countdown.StartTurn(IsEnemyTurn))
                {
                    BlowUpBomb();
                    return true;
                }
            }
            if (PreHeroMove)
            {
                return false;
            }
            if (eventcycle != null && itemrenderer != null)
            {
                eventcycle.StartTurn(IsEnemyTurn, itemrenderer, itemtype);
            }
            if (lifetimer != null && lifetimer.StartTurn(IsEnemyTurn))
            {
                IsDead = true;
                return true;
            }
            return false;
        }

        public void AddHeroToExit()
        {
            if (rogueexit != null)
            {
                rogueexit.AddHeroToExit();
            }
        }

        public void StartRogueExitAnimation()
        {
            if (rogueexit != null)
            {
                rogueexit.StartExitAnimation();
            }
        }

        /// <summary>
        /// True when the item should leave the map: spent, or a closed trap whose fade has ended.
        /// </summary>
        public bool UpdateTileItem_Or_Effect(float DeltaTime)
        {
            if (itemrenderer != null)
            {
                itemrenderer.UpdateItemRenderer(DeltaTime);
                if (eventcycle != null)
                {
                    eventcycle.UpdateEventCycle(itemrenderer);
                }
                if (rogueexit != null)
                {
                    rogueexit.UpdateRogueExit(DeltaTime, itemrenderer);
                }
                if (animateinsteadofkill != null && animateinsteadofkill.UpdateAnimateInsteadofKillThis(DeltaTime, itemrenderer))
                {
                    IsDead = true;
                }
            }
            if (countdown != null)
            {
                countdown.UpdateTargetCountDown(DeltaTime);
            }
            if (lifetimer != null)
            {
                lifetimer.UpdateTargetCountDown(DeltaTime);
            }
            return IsDead;
        }

        public void DrawTileItem_Or_Effect()
        {
            if (itemrenderer == null)
            {
                return;
            }
            if (rogueexit != null)
            {
                rogueexit.DrawRogueExit(itemrenderer.vLocation);
            }
            itemrenderer.DrawItemRenderer();
            if (rogueexit != null)
            {
                rogueexit.PostDrawRogueExit(itemrenderer.vLocation);
            }
            if (!IsDead && countdown != null)
            {
                countdown.DrawTargetCountDown(itemrenderer.vLocation);
            }
            if (!IsDead && lifetimer != null && lifetimer.TurnsRemaining > 0)
            {
                lifetimer.DrawTargetCountDown(itemrenderer.vLocation);
            }
        }
    }
}
