/*
 * Three members, Matematico, Eccesso and Difetto, implicitly 0 to 2.
 */
namespace ManagedFramework.Utility {
    public enum TipoArrotondamento {
        Matematico,
        Eccesso,
        Difetto
    }
}
