/*
 * Maps two-letter country codes to Arabic country names for display. A single shared instance is
 * created lazily through Instance. Its constructor fills the dictionary once, and GetArCountryName
 * then only reads it. Lookups match the code string exactly, and a null code or any code not in
 * the table gives null instead of an exception, so callers must handle a null name.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// The constructor is public, so code that calls new CountryCodes() directly gets a separate object
/// that builds its own full dictionary, apart from the one held by Instance.
/// </summary>
public class CountryCodes
{

	/// <summary>
	/// Code-to-name table, filled once by FillArDict from the constructor and only read afterwards;
	/// it is never null after construction.
	/// </summary>
	private Dictionary<string,string> arCodes;
	
	/// <summary>
	/// Backing field for Instance; stays null until the first read of Instance.
	/// </summary>
	private static CountryCodes instance;
	
    public CountryCodes()
    {
		// Filling here means every instance, whether made by Instance or directly, has a complete
		// table before GetArCountryName can be called on it.
		FillArDict();
    }

    /// <summary>
    /// Lazy accessor: the first read constructs the object and later reads return the same one, so
    /// through this path the table is built at most once.
    /// </summary>
    public static CountryCodes Instance
    {
        get
        {
            // The null test is the only guard, and nothing ever resets instance, so the object
            // lives for the rest of the program.
            if (instance == null)
            {
                instance = new CountryCodes();
            }
            return instance;
        }
    }
	
	/// <summary>
	/// Returns the Arabic name for an exact code such as "EG", or null when the code is null or
	/// absent. Matching uses the dictionary's default string comparer, which is case-sensitive, so
	/// "eg" or " EG" return null; callers should pass upper-case codes with no spaces.
	/// </summary>
	public String GetArCountryName(String code)
	{
		// The null check must come first because Dictionary.ContainsKey throws
		// ArgumentNullException for a null key; the short-circuit && skips that call.
		if(code!=null&&arCodes.ContainsKey(code))
		{
			// Indexing cannot throw KeyNotFoundException here because ContainsKey has just
			// confirmed the key; the pair costs two hash lookups.
			return arCodes[code];
		}
		// Null, not an empty string, marks an unknown code, so a caller that shows the result
		// directly must check for it.
		return null;
	}

	/// <summary>
	/// Builds a fresh dictionary and writes every code-name pair into it. It replaces any previous
	/// table, so calling it again on the same object resets the table instead of adding to it.
	/// </summary>
	private void FillArDict()
	{
		// Created with the default comparer and no capacity hint, so it grows as the entries are
		// added.
		arCodes = new Dictionary<string, string>();
        // Entries are written with the indexer rather than Add, so a repeated key would overwrite
        // the earlier value instead of throwing, and the last assignment for a code wins.
        // Insertion order has no effect on lookups.
        arCodes["AF"] = "أفغانستان";
        arCodes["AL"] = "ألبانيا";
        arCodes["DZ"] = "الجزائر";
        arCodes["AS"] = "ساموا الأمريكية";
        arCodes["AD"] = "أندورا";
        arCodes["AO"] = "أنجولا";
        arCodes["AI"] = "أنجويلا";
        arCodes["AQ"] = "القطب الجنوبي";
        arCodes["AG"] = "أنتيغوا وبربودا";
        arCodes["AR"] = "الأرجنتين";
        arCodes["AM"] = "أرمينيا";
        arCodes["AW"] = "أروبا";
        arCodes["AU"] = "استراليا";
        arCodes["AT"] = "النمسا";
        arCodes["AZ"] = "أذربيجان";
        arCodes["BS"] = "البهاما";
        arCodes["BH"] = "البحرين";
        arCodes["BD"] = "بنجلادش";
        arCodes["BB"] = "باربادوس";
        arCodes["BY"] = "روسيا البيضاء";
        arCodes["BE"] = "بلجيكا";
        arCodes["BZ"] = "بليز";
        arCodes["BJ"] = "بنين";
        arCodes["BM"] = "برمودا";
        arCodes["BT"] = "بوتان";
        arCodes["BO"] = "بوليفيا";
        arCodes["BA"] = "البوسنة والهرسك";
        arCodes["BW"] = "بتسوانا";
        arCodes["BV"] = "جزيرة بوفيت";
        arCodes["BR"] = "البرازيل";
        arCodes["IO"] = "أرض المحيط الهندي البريطانية";
        arCodes["BN"] = "بروناي دار السلام";
        arCodes["BG"] = "بلغاريا";
        arCodes["BF"] = "بوركينا فاسو";
        arCodes["BI"] = "بوروندي";
        arCodes["KH"] = "كمبوديا";
        arCodes["CM"] = "الكاميرون";
        arCodes["CA"] = "كندا";
        arCodes["CV"] = "جزر الرأس الأخضر";
        arCodes["KY"] = "جزر الكايمان";
        arCodes["CF"] = "جمهورية أفريقيا الوسطى";
        arCodes["TD"] = "تشاد";
        arCodes["CL"] = "تشيلي";
        arCodes["CN"] = "الصين";
        arCodes["CX"] = "جزيرة الكرسماس";
        // Some names contain commas or parentheses; they are stored and returned exactly as
        // written, with no trimming or splitting.
        arCodes["CC"] = "جزرة كوكوس (كيلنغ)";
        arCodes["CO"] = "كولومبيا";
        arCodes["KM"] = "جزر القمر";
        arCodes["CG"] = "الكونغو";
        arCodes["CD"] = "الكونغو، وجمهورية الكونغو الديمقراطية";
        arCodes["CK"] = "جزر كوك";
        arCodes["CR"] = "كوستاريكا";
        arCodes["CI"] = "كوت ديفوار";
        arCodes["HR"] = "كرواتيا";
        arCodes["CU"] = "كوبا";
        arCodes["CY"] = "قبرص";
        arCodes["CZ"] = "جمهورية التشيك";
        arCodes["DK"] = "الدنمارك";
        arCodes["DJ"] = "جيبوتي";
        arCodes["DM"] = "دومينيكا";
        arCodes["DO"] = "جمهورية الدومينيكان";
        arCodes["TP"] = "تيمور الشرقية";
        arCodes["EC"] = "الإكوادور";
        arCodes["EG"] = "مصر";
        arCodes["SV"] = "السلفادور";
        arCodes["GQ"] = "غينيا الاستوائية";
        arCodes["ER"] = "إريتريا";
        arCodes["EE"] = "استونيا";
        arCodes["ET"] = "أثيوبيا";
        arCodes["FK"] = "جزر فوكلاند (مالفيناس)";
        arCodes["FO"] = "جزر فارو";
        arCodes["FJ"] = "فيجي";
        arCodes["FI"] = "فنلندا";
        arCodes["FR"] = "فرنسا";
        arCodes["GF"] = "غينيا الفرنسية";
        arCodes["PF"] = "بولينيزيا الفرنسية";
        arCodes["TF"] = "الأراضي الجنوبية الفرنسية";
        arCodes["GA"] = "الغابون";
        arCodes["GM"] = "غامبيا";
        arCodes["GE"] = "جورجيا";
        arCodes["DE"] = "ألمانيا";
        arCodes["GH"] = "غانا";
        arCodes["GI"] = "جبل طارق";
        arCodes["GR"] = "اليونان";
        arCodes["GL"] = "جرينلاند";
        arCodes["GD"] = "جرينادا";
        arCodes["GP"] = "غواديلوب";
        arCodes["GU"] = "جوام";
        arCodes["GT"] = "جواتيمالا";
        arCodes["GN"] = "غينيا";
        arCodes["GW"] = "غينيا بيساو";
        arCodes["GY"] = "غويانا";
        arCodes["HT"] = "هايتي";
        arCodes["HM"] = "جزيرة هيرد وماكدونالد";
        arCodes["VA"] = "كرسي بابوي (ولاية مدينة الفاتيكان)";
        arCodes["HN"] = "هندوراس";
        arCodes["HK"] = "هونغ كونغ";
        arCodes["HU"] = "هنغاريا";
        arCodes["IS"] = "آيسلندا";
        arCodes["IN"] = "الهند";
        arCodes["ID"] = "أندونيسيا";
        arCodes["IR"] = "إيران، جمهورية إسلامية";
        arCodes["IQ"] = "العراق";
        arCodes["IE"] = "إيرلندا";
        arCodes["IL"] = "فلسطين";
        arCodes["IT"] = "إيطاليا";
        arCodes["JM"] = "جامايكا";
        arCodes["JP"] = "اليابان";
        arCodes["JO"] = "الأردن";
        arCodes["KZ"] = "كزخستان";
        arCodes["KE"] = "كينيا";
        arCodes["KI"] = "كرباتيا";
        arCodes["KP"] = "كوريا، جمهورية شعبية ديمقراطية";
        arCodes["KR"] = "كوريا، جمهورية";
        arCodes["KW"] = "الكويت";
        arCodes["KG"] = "قيرغيزستان";
        arCodes["LA"] = "جمهورية لاو الديمقراطية الشعبية";
        arCodes["LV"] = "لاتفيا";
        arCodes["LB"] = "لبنان";
        arCodes["LS"] = "ليسوتو";
        arCodes["LR"] = "ليبيريا";
        arCodes["LY"] = "الجماهيرية العربية الليبية";
        arCodes["LI"] = "ليختننشتاين";
        arCodes["LT"] = "ليتوانيا";
        arCodes["LU"] = "لوكسمبورغ";
        arCodes["MO"] = "ماكاو";
        arCodes["MK"] = "مقدونيا، الجمهورية اليوغسلافية السابقة";
        arCodes["MG"] = "مدغشقر";
        arCodes["MW"] = "ملاوي";
        arCodes["MY"] = "ماليزيا";
        arCodes["MV"] = "مالديفز";
        arCodes["ML"] = "مالي";
        arCodes["MT"] = "مالطا";
        arCodes["MH"] = "جزر المارشال";
        arCodes["MQ"] = "مارتينيك";
        arCodes["MR"] = "موريتانيا";
        arCodes["MU"] = "موريتيوس";
        arCodes["YT"] = "مايوت";
        arCodes["MX"] = "المكسيك";
        arCodes["FM"] = "ولايات ميكرونيزيا الموحدة";
        arCodes["MD"] = "جمهورية مولدوفا";
        arCodes["MC"] = "موناكو";
        arCodes["MN"] = "منغوليا";
        arCodes["MS"] = "مونتسرات";
        arCodes["MA"] = "المغرب";
        arCodes["MZ"] = "موزمبيق";
        arCodes["MM"] = "ميانمار";
        arCodes["NA"] = "ناميبيا";
        arCodes["NR"] = "نورو";
        arCodes["NP"] = "النيبال";
        arCodes["NL"] = "هولندا";
        arCodes["AN"] = "جزر الأنبيل الهولندية";
        arCodes["NC"] = "كاليدونيا الجديدة";
        arCodes["NZ"] = "نيوزلندا";
        arCodes["NI"] = "نيكاراجوا";
        arCodes["NE"] = "النيجر";
        arCodes["NG"] = "نيجيريا";
        arCodes["NU"] = "نيوي";
        arCodes["NF"] = "جزيرة نورفولك";
        arCodes["MP"] = "جزر ماريانا الشمالية";
        arCodes["NO"] = "النرويج";
        arCodes["OM"] = "عمان";
        arCodes["PK"] = "باكستان";
        arCodes["PW"] = "بالاو";
        arCodes["PS"] = "فلسطين";
        arCodes["PA"] = "بنما";
        arCodes["PG"] = "بابوا غينيا الجديدة";
        arCodes["PY"] = "برغواي";
        arCodes["PE"] = "بيرو";
        arCodes["PH"] = "الفلبين";
        arCodes["PN"] = "بتكايرن";
        arCodes["PL"] = "بولندا";
        arCodes["PT"] = "البرتغال";
        arCodes["PR"] = "بورتوريكو";
        arCodes["QA"] = "قطر";
        arCodes["RE"] = "ريونيون";
        arCodes["RO"] = "رومانيا";
        arCodes["RU"] = "الاتحاد الروسي";
        arCodes["RW"] = "رواندا";
        arCodes["SH"] = "سانت هيلينا";
        arCodes["KN"] = "سانت كيتس ونيفيس";
        arCodes["LC"] = "سانت لوسيا";
        arCodes["PM"] = "سانت بيير وميكولون";
        arCodes["VC"] = "سانت فنسنت والجرينادينز";
        arCodes["WS"] = "ساموا";
        arCodes["SM"] = "سان مارينو";
        arCodes["ST"] = "ساو تومي وبرينسيبي";
        arCodes["SA"] = "السعودية";
        arCodes["SN"] = "السنغال";
        arCodes["SC"] = "سيشيل";
        arCodes["SL"] = "سيراليون";
        arCodes["SG"] = "سنغافورة";
        arCodes["SK"] = "سلوفاكيا";
        arCodes["SI"] = "سلوفينيا";
        arCodes["SB"] = "جزر سليمان";
        arCodes["SO"] = "الصومال";
        arCodes["ZA"] = "جنوب أفريقيا";
        arCodes["GS"] = "جورجيا الجنوبية وجزر ساندويتش الجنوبية";
        arCodes["ES"] = "أسبانيا";
        arCodes["LK"] = "سريلانكا";
        arCodes["SD"] = "السودان";
        arCodes["SR"] = "سورينام";
        arCodes["SJ"] = "سفالبارد وجان مايان";
        arCodes["SZ"] = "سوازيلاند";
        arCodes["SE"] = "السويد";
        arCodes["CH"] = "سويسرا";
        arCodes["SY"] = "الجمهورية العربية السورية";
        arCodes["TW"] = "تيوان";
        arCodes["TJ"] = "طاجكستان";
        arCodes["TZ"] = "تنزانيا";
        arCodes["TH"] = "تايلند";
        arCodes["TG"] = "توغو";
        arCodes["TK"] = "توكلو";
        arCodes["TO"] = "تونجا";
        arCodes["TT"] = "ترينيداد وتوباغو";
        arCodes["TN"] = "تونس";
        arCodes["TR"] = "تركيا";
        arCodes["TM"] = "تركمانستان";
        arCodes["TC"] = "جزر تركس وكايكوس";
        arCodes["TV"] = "توفالو";
        arCodes["UG"] = "أوغندا";
        arCodes["UA"] = "أوكرانيا";
        arCodes["AE"] = "الإمارات العربية المتحدة";
        arCodes["GB"] = "المملكة المتحدة";
        arCodes["US"] = "الولايات المتحدة";
        arCodes["UM"] = "جزر الولايات المتحدة البعيدة الصغيرة";
        arCodes["UY"] = "أوروغواي";
        arCodes["UZ"] = "أوزبكستان";
        arCodes["VU"] = "فانواتو";
        arCodes["VE"] = "فنزويلا";
        arCodes["VN"] = "فييتنام";
        arCodes["VG"] = "جزر فيرجن ، بريطانية";
        arCodes["VI"] = "جزر فيرجن ، الولايات المتحدة";
        arCodes["WF"] = "جزر واليس وفوتونا";
        arCodes["EH"] = "الصحراء الغربية";
        arCodes["YE"] = "اليمن";
        arCodes["YU"] = "يوغسلافيا";
        arCodes["ZM"] = "زامبيا";
        // The table ends here. Any code not written above, including lower-case forms, falls
        // through to the null return in GetArCountryName.
        arCodes["ZW"] = "زيمبابوي";
    }
 }
