/*
 * Card identifiers are laid out as five rarity blocks of sixteen weapon or item kinds, each block
 * in the same order, followed by marker entries and one monster entry. Any tiered value is its
 * block start plus its position in the block: RareBow is 32 + 3 = 35.
 */
namespace DecksAndDungeons.Cards
{
    enum CardType
    {
		CommonSword,
		CommonLongSword,
		CommonHammer,
		CommonBow,
		CommonDagger,
		CommonAxe,
		CommonBomb,
		CommonTorch,
		CommonSpear,
		CommonNet,
		CommonPotion,
		CommonAntidote,
		CommonShield,
		CommonAbsorbShield,
		CommonTrap,
		CommonBlunderbus,
		NormalSword,
		NormalLongSword,
		NormalHammer,
		NormalBow,
		NormalDagger,
		NormalAxe,
		NormalBomb,
		NormalTorch,
		NormalSpear,
		NormalNet,
		NormalPotion,
		NormalAntidote,
		NormalShield,
		NormaAbsorb,
		NormalTrap,
		NormalBlunderbus,
		RareSword,
		RareLongSword,
		RareHammer,
		RareBow,
		RareDagger,
		RareAxe,
		RareBomb,
		RareTorch,
		RareSpear,
		RareNet,
		RarePotion,
		RareAntidote,
		RareShield,
		RareAbsorbShield,
		RareTrap,
		RareBlunderbus,
		EpicSword,
		EpicLongSword,
		EpicHammer,
		EpicBow,
		EpicDagger,
		EpicAxe,
		EpicBomb,
		EpicTorch,
		EpicSpear,
		EpicNet,
		EpicPotion,
		EpicAntidote,
		EpicShield,
		EpicAbsorbShield,
		EpicTrap,
		EpicBlunderbus,
		LegendarySword,
		LegendaryLongSword,
		LegendaryHammer,
		LegendaryBow,
		LegendaryDagger,
		LegendaryAxe,
		LegendaryBomb,
		LegendaryTorch,
		LegendarySpear,
		LegendaryNet,
		LegendaryPotion,
		LegendaryAntidote,
		LegendaryShield,
		LegendaryAbsorbShield,
		LegendaryTrap,
		LegendaryBlunderbus, //Legendary ends here
		/// <summary>
		/// PlayerCardsCount is 80, five blocks of 16, so it counts only the rarity-tiered cards.
		/// </summary>
		PlayerCardsCount,

		/// <summary>
		/// GenericMonsterSlide is 81 and Count is 82, so both fall after PlayerCardsCount.
		/// </summary>
		GenericMonsterSlide,
        Count,
    }
}
