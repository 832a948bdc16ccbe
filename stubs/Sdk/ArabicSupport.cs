// Stand-in for the Arabic text support asset: its namespace ArabicSupport (its two importers call nothing in it) and the ArabicText component SelectionMenu uses.
namespace ArabicSupport
{
    /// <summary>The asset's text shaper; present so that the namespace exists. Nothing calls it.</summary>
    public static class ArabicFixer
    {
    }
}

/// <summary>A UI Text that the asset shapes right to left; the stand-in holds the text as given.</summary>
public class ArabicText : UnityEngine.UI.Text
{
}
