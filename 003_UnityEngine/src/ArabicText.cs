using UnityEngine.UI;

/// <summary>
/// The Text used for the selection menu's items; callers only set its text.
/// </summary>
public class ArabicText : Text
{
}
