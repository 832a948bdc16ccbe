using UnityEngine;
using UnityEngine.UI;

public class CountRing : MonoBehaviour
{
	public Text ValueText;

	int count;

	/// <summary>
	/// Change Count Number.
	/// </summary>
	public void SetValue(int value)
	{
		// Negatives become 0 and hide the ring: a count of 3 updated by -5 gives 0.
		count = Mathf.Max(0, value);
		ValueText.text = NumberUtils.GetOneDigitCount(count);

		gameObject.SetActive(count != 0);
	}

	/// <summary>
	/// Add value to current Count
	/// </summary>
	/// <param name="value">Value.</param>
	public void UpdateValueBy(int value)
	{
		SetValue(count + value);
	}
}
