/*
 * Four named auction house places, implicitly numbered 0 to 3.
 */
namespace DecksAndDungeons.AuctionHouse
{
	enum WORLDTHING
	{
		Home, //0
		AuctionWorld, //1
		BarretsHouse, //2
		BreedingHouse //3
	}
}
