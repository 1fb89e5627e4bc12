/*
 * Declares an internal callback type taking a source and ScaleEventArgs.
 */
namespace AccessLvl
{
    delegate void ScaleEventHandler(object source, ScaleEventArgs arg);
}
