/*
 * Declares an empty public helper class in the Helpers namespace.
 */
namespace Com.QUAVAREL.QUARONIA.WinAPP.Helpers
{
    public class FormulaHelper
    {
    }
}
