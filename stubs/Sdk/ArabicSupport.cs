// Stand-in for the Arabic text support asset: its namespace ArabicSupport (its two importers call nothing in it).
namespace ArabicSupport
{
    /// <summary>
    /// The asset's text shaper. Nothing calls it; it is here because a namespace with no type in it does
    /// not reach another assembly, so without it the importers would not build (CS0246).
    /// </summary>
    public static class ArabicFixer
    {
    }
}
