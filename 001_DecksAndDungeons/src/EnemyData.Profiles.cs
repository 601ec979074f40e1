/*
 * Builds and caches one EnemyProfile per CharacterType, holding how that monster attacks and moves
 * in combat. GetEnemyProfile creates the shared profiles array on first use. On the first request
 * for a type, it loads that type's record from GData.EnmyDta, fills a new profile through one
 * large switch, and runs CheckDamage on it. Variant types and BossCacodemon are built from their
 * own record and then take a base type's behaviour through MergeBehavior, which recurses into
 * GetEnemyProfile for the base. Later calls return the cached object, unless a PVP monster is
 * passed; that yields a separately built, level-adjusted profile.
 */
using DecksAndDungeons.Characters;
using DecksAndDungeons.Enemy_Data;
using GalvoVio;
using GalvoVio.Buttons;
using System;
using System.Linq;
using DecksAndDungeons.GamePlay.Characters;
using DecksAndDungeons.GamePlay.Projectiles;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Cards;
using DecksAndDungeons.PlayerDir.PVP;

namespace DecksAndDungeons
{
	partial class EnemyData
	{
		/// <summary>
		/// Returns the profile for enemytype, building and caching it on the first request. The
		/// numeric value of enemytype indexes an array of FullCount slots, so it must be from zero
		/// up to FullCount minus one, or the array access throws IndexOutOfRangeException. With
		/// pvpmonster null, every call for a type returns the same object, so changes one caller
		/// makes to it are visible to every later caller. With a Mnstr given, a new object levelled
		/// from that monster is returned instead, and the cached slot keeps its existing object.
		/// </summary>
		internal static EnemyProfile GetEnemyProfile(Characters.CharacterType enemytype, Mnstr pvpmonster = null)
		{
			// The array is created once, by the first call for any type, not once per type. Its
			// entries start as null, and a null entry is what the next check reads as "not yet
			// built", so nothing else has to track which types are ready.
			if (profiles == null)
			{
				// There is one slot for each CharacterType below FullCount, indexed by its value.
				profiles = new EnemyProfile[(int)CharacterType.FullCount];
			}

			// Only the first request for a type runs the switch and CheckDamage. The test looks at
			// the slot alone, so once a profile is stored this method never rebuilds it. Example:
			// the first GetEnemyProfile(CharacterType.Nuon) builds and stores Nuon's profile, and
			// a second call skips straight to the PVP check and the return.
			if (profiles[(int)enemytype] == null)
			{
                // The record is fetched for the requested type itself, before the switch, and each
                // case hands it to the EnemyProfile constructor. For a variant or BossCacodemon
                // this is the variant's own record, not the base type's. What is taken from the
                // base afterwards is decided by MergeBehavior.
                GData.Enmy enemy = GData.EnmyDta.GetEnemy(enemytype);
				// A type with no case here leaves its slot null, and the CheckDamage call after
				// the switch then dereferences that null slot. Every type that can reach this
				// method therefore needs a case, including any new member of CharacterType.
				switch (enemytype)
				{
					// ResidentEye sets AllowDIagonalAttacks, as do Screws, WaterSpirit, EarthBall
					// and BossCacodemon, and no other case does. It also sets BlockDrift and a cap
					// of one attack, but never OpportunistAttacks, so that field keeps whatever
					// the constructor assigns. ResidentEyeVariant merges from this profile.
					case (CharacterType.ResidentEye):
						// The new profile is stored in the slot before any of its settings are
						// applied. If a later call in the case threw, the slot would already be
						// non-null, and the check above would return that partly configured object
						// on every following request without building it again.
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						// Every case that builds a profile directly assigns this same AttackInfo:
						// SlideToStrike, no projectile, and true as the third argument. Variant
						// cases and BossCacodemon never assign attackinfo themselves, so their
						// value is whatever the constructor and MergeBehavior leave.
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						// The triple (2, 1, 2) is shared with GreenTerror, Destruktor, ThoughtBag,
						// GreenEyeBall, PaintGhost and Mao. A change to how SetUpMovementPattern
						// reads its three arguments therefore moves all seven types together.
						profiles[(int)enemytype].SetUpMovementPattern(2, 1, 2);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].BlockDrift = true;
						profiles[(int)enemytype].AllowDIagonalAttacks = true;
						break;

					// GreenTerror matches ResidentEye's attack info and triple but adds one
					// opportunist attack inside its cap of one. It leaves BlockDrift and
					// AllowDIagonalAttacks at the constructor's values.
					case (CharacterType.GreenTerror):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(2, 1, 2);
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						break;

					// Triclops is one of three types given AttackRange 2, with Yamauba and Nuon.
					// No case sets any other range, so every other type keeps the constructor's
					// default range. Triclops sets neither attack count and uses the plain (1, 1,
					// 1) triple; TriclopsVariant merges from it.
					case (CharacterType.Triclops):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						profiles[(int)enemytype].AttackRange = 2;
						break;

					// Destruktor is the only case that sets the explode-on-death fields, with
					// ExplodeOnDeath 2 and ExplodeOnDeathDamage 5. It also clears BlockDrift
					// explicitly and allows one attack, which may be its single opportunist
					// attack.
					case (CharacterType.Destruktor):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);

                        profiles[(int)enemytype].SetUpMovementPattern(2, 1, 2);

						// Every case with a move sequence begins with one SetUpMoveSequence call
						// and then adds entries with AddMoveSequence in the order written.
						// Destruktor's four entries are Up, Up, Down, Down: two of each opposing
						// direction.
						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));

						profiles[(int)enemytype].OpportunistAttacks = 1;
						// BlockDrift is set to false explicitly here and in Yamauba, Radian and
						// Xenon; whether that differs from the default is decided by the
						// EnemyProfile constructor. Six cases set it to true: ResidentEye,
						// StringBall, Voxel, Cosmo, RedBug and FrogVine.
						profiles[(int)enemytype].BlockDrift = false;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;

						profiles[(int)enemytype].ExplodeOnDeath = 2;
						profiles[(int)enemytype].ExplodeOnDeathDamage = 5;
						break;

					// Cacodemon is the only directly built case that has a move sequence but no
					// SetUpMovementPattern call. It sets OpportunistAttacks to 0 and sets no cap.
					// Its six entries are Up, Down, Right, Left, Left, Right. CacodemonVariant and
					// BossCacodemon both merge from this profile, so edits here reach all three
					// types.
					case (CharacterType.Cacodemon):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));

						profiles[(int)enemytype].OpportunistAttacks = 0;
						break;

					// SoulBlob allows up to three attacks with the triple (5, 1, 6), and sets no
					// opportunist count, flags or sequence. SoulBlobVariant merges from it.
					case (CharacterType.SoulBlob):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(5, 1, 6);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 3;
						break;

					// Yamauba has an eight-entry sequence of two Left, two Down, two Right and two
					// Up, each direction appearing twice in a row. With Triclops and Nuon, it is
					// one of the three AttackRange 2 types, and it clears BlockDrift explicitly.
					// YamaubaVariant merges from it.
					case (CharacterType.Yamauba):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 2);

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));

						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].BlockDrift = false;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].AttackRange = 2;
						break;

					// Nuon has AttackRange 2 and no sequence. Its triple (0, 1, 2) is shared with
					// HorrorMutant, Greenie, UltimateTerror, Devourer and PinkOcto.
					case (CharacterType.Nuon):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].AttackRange = 2;
						profiles[(int)enemytype].SetUpMovementPattern(0, 1, 2);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						break;

					// StringBall sets BlockDrift and two opportunist attacks that fill its cap of
					// two. Its sequence Left, Right, Down, Up, Up, Down has one Left, one Right,
					// two Up and two Down. The triple (2, 1, 3) is shared with Voxel, FrogVine and
					// BlueManta.
					case (CharacterType.StringBall):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(2, 1, 3);

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));

						profiles[(int)enemytype].OpportunistAttacks = 2;
						profiles[(int)enemytype].BlockDrift = true;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						break;

					// Voxel's twelve entries are six Left followed by six Right. Voxel and Cosmo
					// are the only two cases that set healthMageType: Voxel uses
					// HealEveryoneOnDeath with HealthUpPercent 100, and Cosmo uses HealSelf with
					// 30. VoxelVariant merges from this profile.
					case (CharacterType.Voxel):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(2, 1, 3);

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));

						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));

						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));

						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].BlockDrift = true;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].healthMageType = GamePlay.Characters.CharacterSkills.HealthMageType.HealEveryoneOnDeath;
						profiles[(int)enemytype].HealthUpPercent = 100;
						break;

					// OtakuHunter sets only the shared AttackInfo and the (1, 1, 1) triple, one of
					// the smallest bodies in this switch. OtakuHunterVariant merges from it.
					case (CharacterType.OtakuHunter):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;

					// Cosmo heals itself, with HealSelf and HealthUpPercent 30, and combines
					// BlockDrift with two opportunist attacks that fill its cap of two. Its triple
					// (3, 1, 1) is shared with AmoebaCultist and RedEye. CosmoVariant merges from
					// it.
					case (CharacterType.Cosmo):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(3, 1, 1);
						profiles[(int)enemytype].OpportunistAttacks = 2;
						profiles[(int)enemytype].BlockDrift = true;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].healthMageType = GamePlay.Characters.CharacterSkills.HealthMageType.HealSelf;
						profiles[(int)enemytype].HealthUpPercent = 30;
						break;

					// Opticrims allows one attack and uses (2, 1, 4), the triple also given to
					// Xenon, SkullDemon, SeaBear and Eagle.
					case (CharacterType.Opticrims):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(2, 1, 4);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						break;

					// ThoughtBag's sequence is Left, Left, Right, Right, with one opportunist
					// attack. ThoughtBagVariant merges from this profile, so the variant follows
					// these settings as far as MergeBehavior carries them over.
					case (CharacterType.ThoughtBag):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(2, 1, 2);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 3;

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));

						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						break;

					// HorrorMutant and Sharpee each allow a single attack with no sequence or
					// flags. They differ only in triple, (0, 1, 2) against (3, 1, 5), and
					// Sharpee's triple is shared only with Nuclien.
					case (CharacterType.HorrorMutant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(0, 1, 2);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						break;

					// SharpeeVariant, further down, merges from this profile.
					case (CharacterType.Sharpee):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(3, 1, 5);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						break;

					// OrangeHairball uses (0, 2, 3), a triple no other case passes. Its sequence
					// Up, Right, Down, Down, Left, Up has two Up, two Down, one Right and one
					// Left. One opportunist attack fills its cap of one, and OrangeHairballVariant
					// merges from it.
					case (CharacterType.OrangeHairball):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(0, 2, 3);
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						break;

					// Vulgarus sets two opportunist attacks but no cap, so
					// MaximumAttacksIncludingOpportunist stays at the constructor's value. BigBee,
					// WoodFairy, Clams, AmoebaCultist, Kyary, Bushnell and Cacodemon (at 0)
					// likewise set only the opportunist count. In every case that sets both
					// fields, the opportunist count is no larger than the cap.
					case (CharacterType.Vulgarus):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(2, 1, 1);
						profiles[(int)enemytype].OpportunistAttacks = 2;
						break; 
					// Doom uses (0, 1, 1), the triple also passed by Mummy, WaterSpirit, Jubokko,
					// Hankor, Kyary, Womper, BlueCrab, Snail and Wormhole; Doom sets nothing else.
					// DoomVariant merges from it.
					case (CharacterType.Doom):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(0, 1, 1); 
						break; 

					// TriEye's eight entries are Up, Down, Left, Right, then Down, Up, Right,
					// Left, which swaps each pair of the first four. One opportunist attack fills
					// a cap of one. Its triple (0, 1, 4) is shared with PurpleBlob, Clawster and
					// Rawr.
					case (CharacterType.TriEye):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(0, 1, 4);

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));

						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));

						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						break; 
					// Mummy allows two attacks, one of them opportunist, with the (0, 1, 1)
					// triple. MummyVariant merges from it.
					case (CharacterType.Mummy):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(0, 1, 1);
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						break;
					// BlueDiamond, Ricochet and Zinting pass 8 as the third value, and only
					// Stumper passes more, with 9. BlueDiamond allows one attack, and
					// BlueDiamondVariant merges from it.
					case (CharacterType.BlueDiamond):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(2, 1, 8);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						break;
					// Radian adds its four-entry sequence Up, Down, Left, Right before calling
					// SetUpMovementPattern(1, 2, 4). Greenie and Wormhole use the same order;
					// every other case that has both calls the pattern first. Radian clears
					// BlockDrift and allows two attacks, one of them opportunist.
					case (CharacterType.Radian):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].BlockDrift = false;
						profiles[(int)enemytype].SetUpMovementPattern(1, 2, 4);
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						break;
					// BlueSpiky passes 10 as the middle value, the largest middle value in this
					// switch; the next largest is 8, from Overseer and PurplePig. It allows one
					// attack, and BlueSpikyVariant merges from it.
					case (CharacterType.BlueSpiky):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(4, 10, 1);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						break;
					// Soylent fills its cap of two with two opportunist attacks. Its triple (2, 2,
					// 2) is shared with Paraplant, JellySlime, Hotspot and Slenticle.
					case (CharacterType.Soylent):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].OpportunistAttacks = 2;
						profiles[(int)enemytype].SetUpMovementPattern(2, 2, 2);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						break;
					// Gorgle allows two attacks with no opportunist count and uses (4, 4, 2), a
					// triple no other case passes.
					case (CharacterType.Gorgle):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(4, 4, 2);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						break; 	
					// Greenie's two entries alternate Left and Right, and, like Radian, it sets
					// the sequence before the (0, 1, 2) pattern. One opportunist attack fills its
					// cap of one; GreenieVariant merges from it.
					case (CharacterType.Greenie):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right)); 
						profiles[(int)enemytype].SetUpMovementPattern(0, 1, 2);
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						break;
					// Screws turns on diagonal attacks and fills its cap of one with an
					// opportunist attack. Its triple (1, 2, 2) is shared with Crabby, SeaWave,
					// Oblong and OrangeTriangle.
					case (CharacterType.Screws):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].AllowDIagonalAttacks = true;
						profiles[(int)enemytype].SetUpMovementPattern(1, 2, 2);
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						break;
					// Ricochet's eight entries are Down, Down, Up, Left, Left, Right, Right, Up,
					// two of each direction. Its two opportunist attacks fill a cap of two, and
					// RicochetVariant merges from it.
					case (CharacterType.Ricochet):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 8);

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));

						profiles[(int)enemytype].OpportunistAttacks = 2;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						break;
					// WaterSpirit sets only diagonal attacks and the (0, 1, 1) triple, with no
					// attack counts. WaterSpiritVariant merges from it.
					case (CharacterType.WaterSpirit):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].AllowDIagonalAttacks = true;
						profiles[(int)enemytype].SetUpMovementPattern(0, 1, 1);
						break;
					// Yellulon allows two attacks, one of them opportunist, using (1, 1, 2), a
					// triple shared with Yamauba, SpaceGoat, RedBug, Eggburgenejal, PurpleDino and
					// Octo. YellulonVariant merges from it.
					case (CharacterType.Yellulon):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 2);
						break;
					// EarthBall turns on diagonal attacks and allows two attacks, one of them
					// opportunist. EarthBallVariant merges from it.
					case (CharacterType.EarthBall):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].AllowDIagonalAttacks = true;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].SetUpMovementPattern(4, 2, 3);
						break;
					case (CharacterType.GreenEyeBall):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(2, 1, 2);	
						break;
					// SpaceGoat, like GreenEyeBall above, allows one attack and has no sequence;
					// the two differ only in triple. SpaceGoatVariant merges from SpaceGoat.
					case (CharacterType.SpaceGoat):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 2);
						break;
					// ElfSapling fills a cap of two with two opportunist attacks. Its triple (2,
					// 1, 1) is shared with Vulgarus and BossCacodemon.
					case (CharacterType.ElfSapling):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].OpportunistAttacks = 2;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].SetUpMovementPattern(2, 1, 1);
						break;
					// Xenon's entries are Down, Up, Up, Down, and it clears BlockDrift explicitly.
					// Two opportunist attacks fill its cap of two, and XenonVariant merges from
					// it.
					case (CharacterType.Xenon):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].OpportunistAttacks = 2;
						profiles[(int)enemytype].SetUpMovementPattern(2, 1, 4);

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));

						profiles[(int)enemytype].BlockDrift = false;
						break;
					// ToxicBlob allows a single attack with (0, 2, 2), a triple shared with BocBoc
					// and JadeOak.
					case (CharacterType.ToxicBlob):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].SetUpMovementPattern(0, 2, 2);
						break;
					// Zinting's eight entries, Down, Left, Up, Right, Right, Up, Left, Down, are
					// the first four followed by the same four in reverse. Two opportunist attacks
					// fill its cap of two, and no other case passes its triple (4, 2, 8).
					case (CharacterType.Zinting):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].OpportunistAttacks = 2;
						profiles[(int)enemytype].SetUpMovementPattern(4, 2, 8);

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						break;

					// Paraplant, TigerBounce and Jubokko set only attack info and a triple. Each
					// has a Variant case below that merges from it.
					case (CharacterType.Paraplant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(2, 2, 2);
						break;
					case (CharacterType.TigerBounce):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
					case (CharacterType.Jubokko):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(0, 1, 1);
						break; 
					// Amazon fills a cap of two with opportunist attacks and uses (3, 3, 3).
					// AmazonVariant merges from it.
					case (CharacterType.Amazon):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].OpportunistAttacks = 2;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].SetUpMovementPattern(3, 3, 3);
						break;
					// Pinky fills a cap of one with an opportunist attack, with (1, 1, 1).
					// PinkyVariant merges from it.
					case (CharacterType.Pinky):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
					// RedBug sets BlockDrift and one opportunist attack inside a cap of one, then
					// a four-entry sequence Right, Left, Left, Right. RedBugVariant merges from
					// it.
					case (CharacterType.RedBug):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].BlockDrift = true;
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 2);
						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						break;
					// Lwo uses (1, 3, 1) and Bullzor uses (3, 2, 3); no other case passes either
					// triple. Bullzor also allows two attacks.
					case (CharacterType.Lwo):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 3, 1);
						break;
					case (CharacterType.Bullzor):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].SetUpMovementPattern(3, 2, 3);
						break;
					// PurpleMush's eight entries are Right, Left, Left, Right, Up, Down, Down, Up:
					// a horizontal half, then a vertical half, each with two of each direction. It
					// sets no attack counts, and PurpleMushVariant merges from it.
					case (CharacterType.PurpleMush):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 4);

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						break;
					// Eggburgenejal and Hankor set only attack info and a triple: (1, 1, 2) and
					// (0, 1, 1) respectively.
					case (CharacterType.Eggburgenejal):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 2);
						break;
					case (CharacterType.Hankor):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(0, 1, 1);
						break;
					// JellySlime fills a cap of two with opportunist attacks and uses the (2, 2,
					// 2) triple. JellySlimeVariant merges from it.
					case (CharacterType.JellySlime):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].OpportunistAttacks = 2;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].SetUpMovementPattern(2, 2, 2);
						break;
					// Stumper passes 9 as the third value, the largest third value in this switch,
					// and allows one attack. StumperVariant merges from it.
					case (CharacterType.Stumper):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].SetUpMovementPattern(4, 1, 9);
						break;
					// PurpleDino allows one attack with (1, 1, 2). PurpleDinoVariant merges from
					// it.
					case (CharacterType.PurpleDino):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 2);
						break;
					// BigBee sets three opportunist attacks with no cap of its own, and a
					// two-entry Up, Down sequence. FrogVine and AmoebaCultist are also given three
					// opportunist attacks; only Bushnell, with 4, and Cactus, with 5, go higher.
					case (CharacterType.BigBee):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].OpportunistAttacks = 3;
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						break;
					// Nintoid and RockBlock both use (2, 3, 2), a triple also shared with Unihorn.
					case (CharacterType.Nintoid):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(2, 3, 2);
						break;
					case (CharacterType.PurpleRabbit):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
					// BocBoc allows one attack, uses (0, 2, 2), and alternates Up and Down.
					// BocBocVariant merges from it.
					case (CharacterType.BocBoc):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].SetUpMovementPattern(0, 2, 2);

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						break;
					case (CharacterType.RockBlock):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(2, 3, 2);
						break;
					// WoodFairy sets two opportunist attacks without a cap. WoodFairyVariant
					// merges from it.
					case (CharacterType.WoodFairy):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].OpportunistAttacks = 2;
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
					// SkullDemon allows three attacks, two of them opportunist, with (2, 1, 4).
					// SkullDemonVariant merges from it.
					case (CharacterType.SkullDemon):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].OpportunistAttacks = 2;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 3;
						profiles[(int)enemytype].SetUpMovementPattern(2, 1, 4);
						break;
					// GreenFairy allows one attack with (1, 1, 5), a triple no other case passes.
					// GreenFairyVariant merges from it.
					case (CharacterType.GreenFairy):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 5);
						break;
					// FrogVine sets BlockDrift and three opportunist attacks that fill a cap of
					// three. Its four entries, Left, Down, Right, Up, hold one of each direction.
					case (CharacterType.FrogVine):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 3;
						profiles[(int)enemytype].OpportunistAttacks = 3;
						profiles[(int)enemytype].BlockDrift = true;
						profiles[(int)enemytype].SetUpMovementPattern(2, 1, 3);

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						break;
					// Magicod uses (3, 2, 1) and sets no attack counts. MagicodVariant merges from
					// it.
					case (CharacterType.Magicod):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(3, 2, 1);
						break;
					// Octo's six entries are Left, Down, Right, Left, Up, Right: two Left, two
					// Right, one Down and one Up. It sets no attack counts.
					case (CharacterType.Octo):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 2);

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						break;
					// CrabBall allows three attacks, two of them opportunist, with (2, 2, 3). Its
					// entries Up, Up, Right, Down, Down, Left hold two Up, two Down, and one each
					// of Right and Left. CrabBallVariant merges from it.
					case (CharacterType.CrabBall):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].OpportunistAttacks = 2;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 3;
						profiles[(int)enemytype].SetUpMovementPattern(2, 2, 3);

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						break;
						// Clams sets one opportunist attack and no cap, with (3, 1, 2).
						case (CharacterType.Clams):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(3, 1, 2);
						profiles[(int)enemytype].OpportunistAttacks = 1;
						break;
						// AmoebaCultist sets three opportunist attacks and no cap, with a
						// four-entry Up, Down, Left, Right sequence. AmoebaCultistVariant merges
						// from it.
						case (CharacterType.AmoebaCultist):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(3, 1, 1);

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));

						profiles[(int)enemytype].OpportunistAttacks = 3;
						break;
						// PurpleBlob and BlueJellyfish each allow one attack; their triples are
						// (0, 1, 4) and (3, 3, 6).
						case (CharacterType.PurpleBlob):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(0, 1, 4);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						break;
						case (CharacterType.BlueJellyfish):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(3, 3, 6);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						break;
						// UltimateTerror allows three attacks, two of them opportunist. Its
						// entries Down, Down, Up, Right, Left, Up hold two Down, two Up, one Right
						// and one Left.
						case (CharacterType.UltimateTerror):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 3;
						profiles[(int)enemytype].SetUpMovementPattern(0, 1, 2);
						profiles[(int)enemytype].OpportunistAttacks = 2;

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						break;
						// Clawster has a four-entry Right, Down, Up, Left sequence but sets no
						// attack counts. ClawsterVariant merges from it.
						case (CharacterType.Clawster):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(0, 1, 4);
						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));

						break;
						// Kyary sets two opportunist attacks without a cap, with (0, 1, 1).
						// KyaryVariant merges from it.
						case (CharacterType.Kyary):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(0, 1, 1);
						profiles[(int)enemytype].OpportunistAttacks = 2;

						break;
						// SeaBear allows two attacks, one of them opportunist, and uses (2, 1, 4).
						case (CharacterType.SeaBear):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(2, 1, 4);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].OpportunistAttacks = 1;
						break;
						// Bushnell sets four opportunist attacks and no cap, with (5, 1, 1), a
						// triple it shares only with RockEye.
						case (CharacterType.Bushnell):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].OpportunistAttacks = 4;
						profiles[(int)enemytype].SetUpMovementPattern(5, 1, 1);
						break;
						// PinkClam fills a cap of two with opportunist attacks and uses (3, 1, 6).
						case (CharacterType.PinkClam):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(3, 1, 6);
						profiles[(int)enemytype].OpportunistAttacks = 2;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						break;
						// Womper sets only attack info and (0, 1, 1). IceSpike, next, allows two
						// attacks with (1, 1, 4), a triple shared with PurpleMush.
						case (CharacterType.Womper):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(0, 1, 1);
						break;
						case (CharacterType.IceSpike):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 4);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						break;
						// Crabby alternates Up and Down, uses (1, 2, 2), and fills a cap of two
						// with opportunist attacks.
						case (CharacterType.Crabby):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 2, 2);
						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].OpportunistAttacks = 2;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						break;
						// Simmons allows one attack with (4, 1, 5), a triple no other case passes.
						case (CharacterType.Simmons):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(4, 1, 5);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						break;
						// Sporora has a three-entry sequence, Up followed by two Down, and sets no
						// attack counts.
						case (CharacterType.Sporora):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
                        profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
                        profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
                        profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
                            
                            break;
						// Walrus's six entries are three Down followed by three Up. One
						// opportunist attack fills its cap of one, and no other case passes its
						// triple (2, 1, 6).
						case (CharacterType.Walrus):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].SetUpMovementPattern(2, 1, 6);
						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));

                            break;
						// BlueCrab fills a cap of two with opportunist attacks, with (0, 1, 1).
						case (CharacterType.BlueCrab):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(0, 1, 1);
						profiles[(int)enemytype].OpportunistAttacks = 2;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						break;
						// PaintGhost sets only attack info and (2, 1, 2).
						case (CharacterType.PaintGhost):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(2, 1, 2);
						break;
						// BlueManta fills a cap of one with an opportunist attack, with (2, 1, 3).
						case (CharacterType.BlueManta):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(2, 1, 3);
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						break;
						// Devourer fills a cap of two with opportunist attacks, with (0, 1, 2).
						case (CharacterType.Devourer):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].OpportunistAttacks = 2;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].SetUpMovementPattern(0, 1, 2);
						break;
						// Mao fills a cap of one with an opportunist attack, with (2, 1, 2).
						case (CharacterType.Mao):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].SetUpMovementPattern(2, 1, 2);
						break;
						// SeaWave's four entries, Right, Left, Down, Up, hold one of each
						// direction; it sets no attack counts.
						case (CharacterType.SeaWave):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 2, 2);

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						break;
						// PinkOcto allows two attacks, one of them opportunist, with (0, 1, 2).
						case (CharacterType.PinkOcto):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].SetUpMovementPattern(0, 1, 2);
						break;
						// Rawr's entries, Left, Up, Right, Down, hold one of each direction, and
						// it allows one attack with (0, 1, 4).
						case (CharacterType.Rawr):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(0, 1, 4);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						break;
						// BlueStarfish fills a cap of one with an opportunist attack and uses (2,
						// 3, 3), a triple shared with RedPeach.
						case (CharacterType.BlueStarfish):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].SetUpMovementPattern(2, 3, 3);
						break;
						// Bulbon's six entries, Down, Up, Left, Right, Right, Left, hold one Down,
						// one Up, two Left and two Right. It allows two attacks, one of them
						// opportunist.
						case (CharacterType.Bulbon):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 3);
						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						break;
						// Hotspot allows two attacks with (2, 2, 2).
						case (CharacterType.Hotspot):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].SetUpMovementPattern(2, 2, 2);
						break;
						// KinoHikigaeru's entries Left, Right, Right, Left, Up, Down hold two
						// Left, two Right, one Up and one Down. It allows two attacks, one of them
						// opportunist, with (1, 3, 3).
						case (CharacterType.KinoHikigaeru):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].SetUpMovementPattern(1, 3, 3);

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						break;
						// JadeOak's eight entries, Up, Left, Up, Left, Right, Down, Right, Down,
						// are two Up-Left pairs followed by two Right-Down pairs. It allows two
						// attacks with (0, 2, 2).
						case (CharacterType.JadeOak):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].SetUpMovementPattern(0, 2, 2);
						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));

						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						break;
						// Hybernocturn allows three attacks with (2, 2, 4); the next case,
						// RedPeach, allows one attack with (2, 3, 3).
						case (CharacterType.Hybernocturn):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 3;
						profiles[(int)enemytype].SetUpMovementPattern(2, 2, 4);
						break;
						case (CharacterType.RedPeach):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].SetUpMovementPattern(2, 3, 3);
						break;
						// Slenticle's entries are Right, Right, Left, Left. It allows two attacks,
						// one of them opportunist, with (2, 2, 2).
						case (CharacterType.Slenticle):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].SetUpMovementPattern(2, 2, 2);
						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));

						break;
						// Oblong and TinyYellowDemon both allow three attacks; only Oblong counts
						// one as opportunist.
						case (CharacterType.Oblong):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 3;
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].SetUpMovementPattern(1, 2, 2);
						break;
						case (CharacterType.TinyYellowDemon):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 3;
						profiles[(int)enemytype].SetUpMovementPattern(0, 2, 4);
						break;
						// Hoggly's eight entries are four Down followed by four Up. Two
						// opportunist attacks fill its cap of two, with (2, 2, 6).
						case (CharacterType.Hoggly):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].OpportunistAttacks = 2;
						profiles[(int)enemytype].SetUpMovementPattern(2, 2, 6);

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));

						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						break;
						// Snail fills a cap of one with an opportunist attack, with (0, 1, 1).
						case (CharacterType.Snail):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].SetUpMovementPattern(0, 1, 1);
						break;
						// Overseer passes 8 as its middle value, as PurplePig does. It has an
						// eight-entry loop, Left, Up, Up, Right, Right, Down, Down, Left, with two
						// of each direction, and allows two attacks, one of them opportunist.
						case (CharacterType.Overseer):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].SetUpMovementPattern(1, 8, 1);
						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						break;
						// RockTurtle fills a cap of two with opportunist attacks and uses (1, 2,
						// 1), a triple shared with Sunthorn and DeathKiss.
						case (CharacterType.RockTurtle):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].OpportunistAttacks = 2;
						profiles[(int)enemytype].SetUpMovementPattern(1, 2, 1);
						break;
						// DemonBat allows one attack with (1, 3, 3), a triple shared with
						// KinoHikigaeru.
						case (CharacterType.DemonBat):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].SetUpMovementPattern(1, 3, 3);
						break;
						// RedEye and PurplePig each fill a cap of one with an opportunist attack.
						// PurplePig's (4, 8, 1) ties Overseer's middle value of 8, which only
						// BlueSpiky's 10 exceeds.
						case (CharacterType.RedEye):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].SetUpMovementPattern(3, 1, 1);
						break;
						case (CharacterType.PurplePig):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].SetUpMovementPattern(4, 8, 1);
						break;
						// Wormhole, like Radian and Greenie, adds its sequence before
						// SetUpMovementPattern. Its six entries, Right, Right, Up, Left, Left,
						// Down, hold two Right, two Left, one Up and one Down.
						case (CharacterType.Wormhole):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));

						profiles[(int)enemytype].SetUpMovementPattern(0, 1, 1);
						break;
						// OrangeTriangle fills a cap of one with an opportunist attack, with (1,
						// 2, 2).
						case (CharacterType.OrangeTriangle):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].SetUpMovementPattern(1, 2, 2);
						break;
						// Cactus sets the largest attack figures in this switch: five opportunist
						// attacks filling a cap of five. Its first value of 7, in (7, 1, 7), is
						// also the largest first value passed here. CactusVariant merges from it.
						case (CharacterType.Cactus):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 5;
						profiles[(int)enemytype].OpportunistAttacks = 5;
						profiles[(int)enemytype].SetUpMovementPattern(7, 1, 7);
						break;
						// Unihorn's entries Up, Left, Up, Right, Down, Down hold two Up, two Down,
						// one Left and one Right. One opportunist attack fills a cap of one.
						case (CharacterType.Unihorn):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].SetUpMovementPattern(2, 3, 2);

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						break;
						// Sunthorn has a seven-entry sequence: Up, Down, Down, Right, Left, Left,
						// Right. It allows two attacks, one of them opportunist, with (1, 2, 1).
						case (CharacterType.Sunthorn):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].SetUpMovementPattern(1, 2, 1);

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						break;
						// Ligon allows two attacks, one of them opportunist, with (3, 3, 2), a
						// triple no other case passes.
						case (CharacterType.Ligon):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].SetUpMovementPattern(3, 3, 2);
						break;
						// Eagle's four entries, Right, Down, Left, Up, hold one of each direction.
						// It allows two attacks with no opportunist count set, and EagleVariant
						// merges from it.
						case (CharacterType.Eagle):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].SetUpMovementPattern(2, 1, 4);
						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						break;
						// OrangeOrge allows two attacks, one of them opportunist, with (1, 1, 1)
						// and a four-entry Down, Right, Left, Up sequence.
						case (CharacterType.OrangeOrge):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						break;
						// DeathKiss fills a cap of one with an opportunist attack, with (1, 2, 1).
						case (CharacterType.DeathKiss):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].SetUpMovementPattern(1, 2, 1);
						break;
						// RockEye fills a cap of two with opportunist attacks, with (5, 1, 1), a
						// triple shared only with Bushnell.
						case (CharacterType.RockEye):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].OpportunistAttacks = 2;
						profiles[(int)enemytype].SetUpMovementPattern(5, 1, 1);
						break;
						// Basashi fills a cap of one with an opportunist attack, with (3, 1, 3), a
						// triple no other case passes.
						case (CharacterType.Basashi):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].SetUpMovementPattern(3, 1, 3);
						break;
						// CzarMii's entries Up, Right, Left, Left, Right, Down hold one Up, one
						// Down, two Right and two Left. One opportunist attack fills a cap of one.
						case (CharacterType.CzarMii):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].SetUpMovementPattern(2, 2, 1);
						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						break;
						// YellowThing fills a cap of one with an opportunist attack, with (3, 2,
						// 2).
						case (CharacterType.YellowThing):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].SetUpMovementPattern(3, 2, 2);
						break;
						// CandleBoxer's eight entries are Right, Left, Down, Up, then Left, Right,
						// Up, Down, which swaps each pair of the first four. One opportunist
						// attack fills its cap of one, and it passes 4 as the middle value in (2,
						// 4, 2).
						case (CharacterType.CandleBoxer):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].SetUpMovementPattern(2, 4, 2);

						profiles[(int)enemytype].SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Left));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Right));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Up));
						profiles[(int)enemytype].AddMoveSequence(new MoveSequenceEntry(DirectionPressed.Down));
						break;
						// Nuclien allows two attacks with (3, 1, 5), the triple also given to
						// Sharpee.
						case (CharacterType.Nuclien):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 2;
						profiles[(int)enemytype].SetUpMovementPattern(3, 1, 5);
						break;
						// From Cruelien through BuffaloWings, every case has the same body: the
						// shared AttackInfo and (1, 1, 1), with no attack counts, flags or
						// sequence. These profiles therefore differ only in the record passed to
						// the constructor. Many of these types are bases for Variant cases below.
						case (CharacterType.Cruelien):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.SodiumCloud):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.Zeke):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.Fairymon):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.FaceBlock):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.OrangeRobo):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.DeMimic):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.GreenFurball):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.GreenEyeMonster):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.KingSaga):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.Puddle):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.KiraKira):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.HeartBeater):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.PinkSpider):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.Vert):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.Anguloid):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.Youjinaka):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.PandaMon):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.Trico):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.Eyewant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.Kitsune):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.MicroGigantor):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.Liveevil):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.DeciderForFates):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.Chomper):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.Rockzilla):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.Josephine):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.Stitches):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.TVMon):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						case (CharacterType.BuffaloWings):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
						// GreenSlime passes zeros as its second and third values, (2, 0, 0), sets
						// OpportunistAttacks to 0 explicitly, and allows one attack. It is the one
						// type that skips CheckDamage after the switch.
						case (CharacterType.GreenSlime):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(2, 0, 0);
						profiles[(int)enemytype].OpportunistAttacks = 0;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						break;
						// BlueSlime passes (0, 0, 5), with zeros in its first two values, and
						// fills a cap of one with an opportunist attack.
						case (CharacterType.BlueSlime):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(0, 0, 5);
						profiles[(int)enemytype].OpportunistAttacks = 1;
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						break;
					// Count is handled like an ordinary enemy with a slot of its own.
					case (CharacterType.Count):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;

					// From here, each Variant case builds a profile from its own record and calls
					// MergeBehavior with the base type's profile. Every base named below has a
					// direct case above, so the recursion ends after one level. The base is
					// fetched without a PVP monster, so MergeBehavior is given the shared cached
					// base profile. Requesting a variant also fills the base's slot.
					case (CharacterType.YamaubaVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Yamauba));
						break;
					// Example of a first request for SoulBlobVariant while SoulBlob is not yet
					// built. The variant's slot gets a new profile from the variant's record. The
					// nested call finds SoulBlob's slot empty, builds it with (5, 1, 6) and a cap
					// of three, runs CheckDamage on it, and returns it. MergeBehavior is then
					// given that profile, and CheckDamage runs on the variant after the switch. A
					// later SoulBlob request returns the cached base at once.
					case (CharacterType.SoulBlobVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.SoulBlob));
						break;

					// No Variant case assigns attackinfo, a movement pattern or attack counts
					// itself, so whatever a variant holds for these comes from its constructor and
					// MergeBehavior. Tuning a base case therefore affects its variant as far as
					// MergeBehavior carries that setting over.
					case (CharacterType.CacodemonVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Cacodemon));
						break;

					case (CharacterType.ResidentEyeVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.ResidentEye));
						break;	
					case (CharacterType.TriclopsVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Triclops));
						break;
					// VoxelVariant's base is one of the two healer profiles, as is CosmoVariant's.
					// Whether healthMageType and HealthUpPercent reach either variant depends on
					// MergeBehavior.
					case (CharacterType.VoxelVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Voxel));
						break;
					case (CharacterType.OtakuHunterVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.OtakuHunter));
						break;
				 
					case (CharacterType.CosmoVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Cosmo));
						break;
					case (CharacterType.ThoughtBagVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.ThoughtBag));
						break;
					case (CharacterType.SharpeeVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Sharpee));
						break;
					case (CharacterType.OrangeHairballVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.OrangeHairball));
						break;
					case (CharacterType.DoomVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Doom));
						break; 
					case (CharacterType.MummyVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Mummy));
						break;
					case (CharacterType.BlueDiamondVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.BlueDiamond));
						break;
					case (CharacterType.BlueSpikyVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.BlueSpiky));
						break;
					case (CharacterType.GreenieVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Greenie));
						break;
					case (CharacterType.RicochetVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Ricochet));
						break;
					case (CharacterType.YellulonVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Yellulon));
						break;
					case (CharacterType.EarthBallVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.EarthBall));
						break;
					case (CharacterType.SpaceGoatVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.SpaceGoat));
						break;
					case (CharacterType.XenonVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Xenon));
						break;
					case (CharacterType.ParaplantVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Paraplant));
						break;
					case (CharacterType.TigerBounceVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.TigerBounce));
						break;
					case (CharacterType.JubokkoVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Jubokko));
						break;
					case (CharacterType.AmazonVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Amazon));
						break;
					case (CharacterType.PinkyVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Pinky));
						break;
					case (CharacterType.RedBugVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.RedBug));
						break;
					case (CharacterType.PurpleMushVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.PurpleMush));
						break;
					case (CharacterType.JellySlimeVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.JellySlime));
						break;
					case (CharacterType.StumperVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Stumper));
						break;
					case (CharacterType.PurpleDinoVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.PurpleDino));
						break;
					case (CharacterType.PurpleRabbitVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.PurpleRabbit));
						break;
					case (CharacterType.BocBocVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.BocBoc));
						break;
					case (CharacterType.WoodFairyVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.WoodFairy));
						break;
					case (CharacterType.SkullDemonVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.SkullDemon));
						break;
					case (CharacterType.GreenFairyVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.GreenFairy));
						break;
					case (CharacterType.WaterSpiritVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.WaterSpirit));
						break;
					case (CharacterType.MagicodVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Magicod));
						break;
					case (CharacterType.CrabBallVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.CrabBall));
						break;
					case (CharacterType.AmoebaCultistVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.AmoebaCultist));
						break;
					case (CharacterType.BlueJellyfishVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.BlueJellyfish));
						break;
					case (CharacterType.ClawsterVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Clawster));
						break;
					case (CharacterType.KyaryVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Kyary));
						break;
					case (CharacterType.SeaBearVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.SeaBear));
						break;
					case (CharacterType.PinkClamVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.PinkClam));
						break;
					case (CharacterType.IceSpikeVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.IceSpike));
						break;
					case (CharacterType.CrabbyVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Crabby));
						break;
					case (CharacterType.WalrusVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Walrus));
						break;
					case (CharacterType.BlueCrabVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.BlueCrab));
						break;
					case (CharacterType.BlueMantaVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.BlueManta));
						break;
					case (CharacterType.MaoVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Mao));
						break;
					case (CharacterType.SeaWaveVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.SeaWave));
						break;
					case (CharacterType.PinkOctoVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.PinkOcto));
						break;
					case (CharacterType.RawrVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Rawr));
						break;
					case (CharacterType.KinoHikigaeruVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.KinoHikigaeru));
						break;
					case (CharacterType.JadeOakVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.JadeOak));
						break;
					case (CharacterType.RedPeachVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.RedPeach));
						break;
					case (CharacterType.OblongVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Oblong));
						break;
					case (CharacterType.HogglyVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Hoggly));
						break;
					case (CharacterType.SnailVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Snail));
						break;
					case (CharacterType.RockTurtleVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.RockTurtle));
						break;
					case (CharacterType.DemonBatVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.DemonBat));
						break;
					case (CharacterType.RedEyeVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.RedEye));
						break;
					case (CharacterType.WormholeVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Wormhole));
						break;
					case (CharacterType.CactusVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Cactus));
						break;
					case (CharacterType.UnihornVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Unihorn));
						break;
					case (CharacterType.EagleVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Eagle));
						break;
					case (CharacterType.OrangeOrgeVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.OrangeOrge));
						break;
					case (CharacterType.DeathKissVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.DeathKiss));
						break;
					case (CharacterType.CzarMiiVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.CzarMii));
						break;
					case (CharacterType.YellowThingVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.YellowThing));
						break;
					case (CharacterType.CandleBoxerVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.CandleBoxer));
						break;
					// SodiumCloudVariant and the variants after it, up to BuffaloWingsVariant,
					// merge from bases whose bodies are only the shared AttackInfo and (1, 1, 1).
					case (CharacterType.SodiumCloudVariant):
					profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.SodiumCloud));
						break;
					case (CharacterType.FairymonVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Fairymon));
						break;
					case (CharacterType.FaceBlockVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.FaceBlock));
						break;
					case (CharacterType.OrangeRoboVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.OrangeRobo));
						break;
					case (CharacterType.GreenFurballVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.GreenFurball));
						break;
					case (CharacterType.KingSagaVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.KingSaga));
						break;
					case (CharacterType.KiraKiraVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.KiraKira));
						break;
					case (CharacterType.HeartBeaterVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.HeartBeater));
						break;
					case (CharacterType.VertVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Vert));
						break;
					case (CharacterType.AnguloidVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Anguloid));
						break;
					case (CharacterType.PandaMonVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.PandaMon));
						break;
					case (CharacterType.EyewantVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Eyewant));
						break;
					case (CharacterType.KitsuneVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Kitsune));
						break;
					case (CharacterType.MicroGigantorVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.MicroGigantor));
						break;
					case (CharacterType.ChomperVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Chomper));
						break;
					case (CharacterType.RockzillaVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Rockzilla));
						break;
					case (CharacterType.StitchesVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Stitches));
						break;
					case (CharacterType.BuffaloWingsVariant):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.BuffaloWings));
						break;
					// BossCacodemon merges Cacodemon's profile and then applies its own calls and
					// assignments on top of it. Because these come after MergeBehavior, they
					// replace whatever the merge set for those members: diagonal attacks on, the
					// (2, 1, 1) triple, and one attack that may be opportunist. The nested call
					// also builds and caches Cacodemon if it is still empty.
					case (CharacterType.BossCacodemon):
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].MergeBehavior(GetEnemyProfile(CharacterType.Cacodemon));
						// No other case assigns pathfindingtype; the boss gets the X3_Y2 value of
						// FootPrintSize_AndPathFinding.
						profiles[(int)enemytype].pathfindingtype = FootPrintSize_AndPathFinding.X3_Y2;
						profiles[(int)enemytype].AllowDIagonalAttacks = true;
						profiles[(int)enemytype].SetUpMovementPattern(2, 1, 1);
						profiles[(int)enemytype].MaximumAttacksIncludingOpportunist = 1;
						profiles[(int)enemytype].OpportunistAttacks = 1;
						// movesequence is cleared last, after MergeBehavior, so the field ends
						// null whatever the merge left in it. The boss therefore does not hold
						// Cacodemon's six entries in this field.
						profiles[(int)enemytype].movesequence = null;
						break;
					// GreatDragon, Patch and the enum range on the following case line share one
					// body, the shared AttackInfo and (1, 1, 1).
					case (CharacterType.GreatDragon):
                    case (CharacterType.Patch):
					// This relational pattern matches every CharacterType value numerically from
					// G_First_Brazier to G_Fore_Eighteen inclusive. A member added with a value
					// inside that range lands in this group unless a case above names it. A
					// constant case placed below for such a value would be rejected by the
					// compiler, because this pattern already handles it.
					case >= CharacterType.G_First_Brazier and <= CharacterType.G_Fore_Eighteen:
						// GreatDragon, Patch and the tower guardians fight as plain monsters, on
						// their own records.
						profiles[(int)enemytype] = new EnemyProfile(enemy);
						profiles[(int)enemytype].attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None, true);
						profiles[(int)enemytype].SetUpMovementPattern(1, 1, 1);
						break;
				}

				// CheckDamage runs once per type, right after the profile is built and before it
				// is first returned, so PVP copies are constructed from a profile that has already
				// been through it. For variants and BossCacodemon it runs after MergeBehavior and
				// any overrides, so it sees the merged settings.
				if (enemytype != CharacterType.GreenSlime)//for some reason this breaks the green slime. 
				{
					profiles[(int)enemytype].CheckDamage();
				}
			}
			// The PVP branch runs after the cache check, so a PVP request first builds and caches
			// the plain profile for the type. The levelled result is never stored in the array:
			// each call with a Mnstr makes a fresh object.
			if (pvpmonster != null)
			{
				// The EnemyProfile constructor that takes a profile starts the new object from the
				// cached one; how much it copies is decided there. SetLevelForPVP is then called
				// on the new object, not on the cached one.
				EnemyProfile mnstremy = new EnemyProfile(profiles[(int)enemytype]);
				// Only the Mnstr's Level and character are read here.
				mnstremy.SetLevelForPVP(pvpmonster.Level, pvpmonster.character);
                return mnstremy;
			}

            // For a type already built, a non-PVP call costs two null tests and an array read
            // before this return.
            return profiles[(int)enemytype];

		}
	}
}
