/*
 * Declares an empty class with no fields or methods.
 */
namespace DecksAndDungeons.Overworld.CollectionView
{
    class HomeCollectionViewManager
    {
    }
}
