/*
 * Kinds of selection state, from no items to several selected.
 */
namespace NameCard
{
    enum GISelectionStatus
    {
        NoItemFirstOfAll = 0,
        None = 1,
        OneSetOfCharacters = 2,
        OneBitmapImage = 3,
        OneGroupedItem = 4,
        MultipleItems = 5,
    }
}
