/*
 * What the host is to do after BlachoForm closes with OK.
 */
namespace Alderix.Core
{
    public enum BTFormResult
    {
        InsertRoof,
        InsertWall,
        InsertGutter,
        CreateSheet
    }
}
