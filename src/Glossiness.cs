/*
 * A coating's gloss, in the order of FilterPanel's coating row.
 */
namespace Alderix.Core
{
    public enum Glossiness
    {
        Matt = 0,
        SemiMatt = 1,
        Gloss = 2
    }
}
