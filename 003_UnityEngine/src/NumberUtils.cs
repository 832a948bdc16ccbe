/*
 * Formats numbers for display: large values get K, M or B suffixes, commas are added as group
 * separators, and counts are capped at one character.
 */
using UnityEngine;

public class NumberUtils {
	public static string FormatNumber (double value) {
		// Each comma just before the decimal point or the end of the pattern divides the value by
		// 1000, and the tier picks the divisor and the number of decimals. For example, 2,500,000
		// reaches the million tier and formats as "2.5 M", and 150,000 formats as "150 K".
		if (value >= 100000000000 ) { 
			return value.ToString("#,##0,,, B");
		}
		if (value >= 10000000000 ) { 
			return value.ToString("##0,,,.# B");
		}
		if (value >= 1000000000 ) { 
			return value.ToString("##0,,,.## B");
		}
		if (value >= 100000000 ) {
			return value.ToString("##0,, M");
		}
		if (value >= 10000000 ) {
			return value.ToString("##0,,.# M");
		}
		if (value >= 1000000 ) {
			return value.ToString("##0,,.## M");
		}
		if (value >= 100000 ) {
			return value.ToString("##0, K");
		}
		if (value >= 10000 ) {
			return value.ToString("##0,.# K");
		}
		if (value >= 1000 ) {
			return value.ToString("##0,.## K");
		}
		return value.ToString();
	}
	
	public static string FormatNumberWithCommas(double value) {
		return value.ToString("#,0");
	}

	public static string GetOneDigitCount(int value) {
		if (value>9) {
			return "+";
		}
		return value.ToString();
	}
}
