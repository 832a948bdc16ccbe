// Stand-in for the Arabic text support asset: its namespace ArabicSupport (its two importers call nothing in it).
namespace ArabicSupport
{
    /// <summary>The asset's text shaper; present so that the namespace exists. Nothing calls it.</summary>
    public static class ArabicFixer
    {
    }
}
