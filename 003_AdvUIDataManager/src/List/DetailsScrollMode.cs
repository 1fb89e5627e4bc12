/*
 * Names two details scroll modes: NEXT_PREV stepping and INDEX.
 */
namespace AdvUIDataManager.List
{
    public enum DetailsScrollMode
    {
        NEXT_PREV, 
        INDEX
    }
}
