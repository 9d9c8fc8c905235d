/*
 * Enumerates two marker kinds with explicit, non-sequential integer values.
 */
namespace App
{
    /// <summary>
    /// No member is zero, so default(MarkerKind) matches neither name.
    /// </summary>
    public enum MarkerKind
    {
        First = 10,
        Second = 117,
    }
}
