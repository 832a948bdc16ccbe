/*
 * Keeps an ordered table of named steps with rising thresholds and answers lookups by step number.
 * Whichever lookup runs first fills the shared list, and step numbers passed in are 1-based.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class StepsUtils {
	
	/// <summary>
	/// Public and mutable, so any code can add to it or clear it; every lookup indexes it by
	/// position, so the order of entries matters.
	/// </summary>
	public static List<StepHolder> steps = new List<StepHolder>();
	
	/// <summary>
	/// Appends rather than replaces, so calling it directly a second time would duplicate every
	/// step; the lookups call it only when the list is empty.
	/// </summary>
	public static void fillInSteps () {
		steps.Add(new StepHolder("غلام",0)); 
		steps.Add(new StepHolder("غر",25)); 
		steps.Add(new StepHolder("مستجد",112)); 
		steps.Add(new StepHolder("جديد",245)); 
		steps.Add(new StepHolder("مبتدئ",431));
		steps.Add(new StepHolder("متدرب",678));
		steps.Add(new StepHolder("متمرن", 1152));
		steps.Add(new StepHolder("متوسط", 1741));
		steps.Add(new StepHolder("جيد", 2456));
		steps.Add(new StepHolder("بَارِع", 3310));
		steps.Add(new StepHolder("حذِق", 4314));
		steps.Add(new StepHolder("متمرس", 5868));
		steps.Add(new StepHolder("مُتَمَكِّن", 7653));
		steps.Add(new StepHolder("أَهْل", 9686));
		steps.Add(new StepHolder("ضَلِيع", 11981));
		steps.Add(new StepHolder("قَدِير", 14554));
		steps.Add(new StepHolder("مَاهِر", 17420));
		steps.Add(new StepHolder("محترف", 21390));
		steps.Add(new StepHolder("متفوق", 25766));
		steps.Add(new StepHolder("فنان", 30568));
		steps.Add(new StepHolder("خبير", 35815));
		steps.Add(new StepHolder("محنك", 41527));
		steps.Add(new StepHolder("مُنْجَذ", 47723));
		steps.Add(new StepHolder("مُخْتَصّ", 54423));
		steps.Add(new StepHolder("استاذ", 63090));
		steps.Add(new StepHolder("مُعَلِّم", 72409));
		steps.Add(new StepHolder("أَرِيب", 82403));
		steps.Add(new StepHolder("عَلاّمَة", 93094));
		steps.Add(new StepHolder("حَكِيم", 104507));
		steps.Add(new StepHolder("رئيس قلم", 116666));
		steps.Add(new StepHolder("مبعوث", 129592));
		steps.Add(new StepHolder("سفير", 143310));
		steps.Add(new StepHolder("مستشار", 160266));
		steps.Add(new StepHolder("أمين", 178200));
		steps.Add(new StepHolder("قَيِّم", 197140));
		steps.Add(new StepHolder("وَجِيه", 217112));
		steps.Add(new StepHolder("شَرِيف", 238145));
		steps.Add(new StepHolder("رُكْن", 260266));
		steps.Add(new StepHolder("عَمِيد", 283501));
		steps.Add(new StepHolder("قَائد", 307879));
		steps.Add(new StepHolder("زعيم", 333426));
		steps.Add(new StepHolder("وكيل وزير", 363991));
		steps.Add(new StepHolder("نائب وزير", 395955));
		steps.Add(new StepHolder("وزير", 429349));
		steps.Add(new StepHolder("وزير أول", 464204));
		steps.Add(new StepHolder("رئيس وزراء", 500552));
		steps.Add(new StepHolder("حاكم", 538425));
		steps.Add(new StepHolder("رَئيس", 577852));
		steps.Add(new StepHolder("امير", 618866));
		steps.Add(new StepHolder("امير الامراء", 661497));
		steps.Add(new StepHolder("ولي العهد", 705777));
		steps.Add(new StepHolder("ملك", 757482));
	}
	
	public static string GetStepName(int stepId) {
		if (steps.Count==0) {
			fillInSteps();
		}
		// Step numbers start at 1, so stepId 3 returns the third entry. Zero or a negative number
		// falls back to the first entry, and a number above the list length throws
		// ArgumentOutOfRangeException.
		if (stepId >0 ) {
			return steps[stepId-1].StepName;
		} else {
			return steps[0].StepName;
		}
	}
	
	public static double GetXPDifference(int stepId) {
		if (steps.Count==0) {
			fillInSteps();
		}
		// Returns the next step's TotalXP minus this step's, using 1-based numbers: stepId 1
		// subtracts the first entry's TotalXP from the second's. When stepId is the last step or
		// beyond, it returns 0. stepId must be at least 1.
		if (stepId<steps.Count) {
			return steps[stepId].TotalXP-steps[stepId-1].TotalXP;
		} else {
			return 0;
		}
	}
	
	public static StepHolder GetStep(int stepId) {
		if (steps.Count==0) {
			fillInSteps();
		}
		// Uses the same 1-based mapping and fallback as GetStepName, but returns the whole entry
		// instead of its name.
		if (stepId>0) {
			return steps[stepId-1];
		} else {
			return steps[0];
		}
	}
}
