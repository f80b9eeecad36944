/*
 * Marks a tab view of BlachoForm, which reaches each view as a Control.
 */
namespace Alderix.Core
{
    public interface IItemsView
    {
    }
}
