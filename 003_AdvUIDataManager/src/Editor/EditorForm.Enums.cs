/*
 * Enums for the save button's image index and for insert-versus-update saves.
 */
namespace AdvUIDataManager.Editor
{
    public enum SaveBtnIconEnum
    {
        SAVE = 0,
        SEARCH = 1,
        SORT = 2,
        PRINT = 3,
        DELETE = 4
    }

    public enum SaveOperationTypeEnum
    {
        INSERT,
        UPDATE
    }
}
