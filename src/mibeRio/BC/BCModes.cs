/*
 * Builds one fixed table of BCMode entries, each with a localized display name, a numeric code and
 * a float third argument, and resolves a code to its entry. The static fields are created once,
 * when the class is first initialized. AllModes gathers them for lookup. getModeByID scans that
 * list and falls back to DefaultMode when nothing matches.
 */
using System.Collections.Generic;
using Configurator;
using StringResources;
namespace mibeRio.BC {
	internal class BCModes {
		/// <summary>
		/// Each name goes through MainForm.Localize once, during static initialization, so an
		/// entry's name is fixed from then on. The second argument is the code that getModeByID
		/// compares against.
		/// </summary>
		public static BCMode Mode0 = new BCMode(MainForm.Localize(StringTable.GetString716()), 0, 1f);
		public static BCMode Mode1 = new BCMode(MainForm.Localize(StringTable.GetString717()), 1, 1f);
		public static BCMode Mode2 = new BCMode(MainForm.Localize(StringTable.GetString718()), 2, 1f);
		public static BCMode Mode3 = new BCMode(MainForm.Localize(StringTable.GetString700()), 3, 1f);
		public static BCMode Mode4 = new BCMode(MainForm.Localize(StringTable.GetString711()), 4, 1f);
		public static BCMode Mode5 = new BCMode(MainForm.Localize(StringTable.GetString710()), 5, 1f);
		public static BCMode Mode6 = new BCMode(MainForm.Localize(StringTable.GetString708()), 6, 1f);
		public static BCMode Mode7 = new BCMode(MainForm.Localize(StringTable.GetString26()), 7, 1f);
		public static BCMode Mode8 = new BCMode(MainForm.Localize(StringTable.GetString712()), 8, 1f);
		public static BCMode Mode9 = new BCMode(MainForm.Localize(StringTable.GetString693()), 9, 1f);
		public static BCMode Mode10 = new BCMode(MainForm.Localize(StringTable.GetString691()), 10, 1f);
		public static BCMode Mode11 = new BCMode(MainForm.Localize(StringTable.GetString707()), 11, 1f);
		public static BCMode Mode12 = new BCMode(MainForm.Localize(StringTable.GetString706()), 12, 1f);
		public static BCMode Mode13 = new BCMode(MainForm.Localize(StringTable.GetString698()), 13, 1f);
		public static BCMode Mode14 = new BCMode(MainForm.Localize(StringTable.GetString705()), 14, 1f);
		/// <summary>
		/// From here the third argument starts to rise above 1f. Across codes 0 to 34 it never
		/// decreases, going from 1f up to 1.018f at codes 32 to 34.
		/// </summary>
		public static BCMode Mode15 = new BCMode(MainForm.Localize(StringTable.GetString685()), 15, 1.004f);
		public static BCMode Mode16 = new BCMode(MainForm.Localize(StringTable.GetString690()), 16, 1.004f);
		public static BCMode Mode17 = new BCMode(MainForm.Localize(StringTable.GetString702()), 17, 1.004f);
		public static BCMode Mode18 = new BCMode(MainForm.Localize(StringTable.GetString714()), 18, 1.006f);
		public static BCMode Mode19 = new BCMode(MainForm.Localize(StringTable.GetString699()), 19, 1.006f);
		public static BCMode Mode20 = new BCMode(MainForm.Localize(StringTable.GetString688()), 20, 1.006f);
		public static BCMode Mode21 = new BCMode(MainForm.Localize(StringTable.GetString689()), 21, 1.006f);
		public static BCMode Mode22 = new BCMode(MainForm.Localize(StringTable.GetString720()), 22, 1.007f);
		public static BCMode Mode23 = new BCMode(MainForm.Localize(StringTable.GetString719()), 23, 1.007f);
		public static BCMode Mode24 = new BCMode(MainForm.Localize(StringTable.GetString713()), 24, 1.007f);
		public static BCMode Mode25 = new BCMode(MainForm.Localize(StringTable.GetString692()), 25, 1.007f);
		public static BCMode Mode26 = new BCMode(MainForm.Localize(StringTable.GetString697()), 26, 1.007f);
		public static BCMode Mode27 = new BCMode(MainForm.Localize(StringTable.GetString687()), 27, 1.01f);
		public static BCMode Mode28 = new BCMode(MainForm.Localize(StringTable.GetString686()), 28, 1.01f);
		public static BCMode Mode29 = new BCMode(MainForm.Localize(StringTable.GetString703()), 29, 1.011f);
		public static BCMode Mode30 = new BCMode(MainForm.Localize(StringTable.GetString704()), 30, 1.011f);
		public static BCMode Mode31 = new BCMode(MainForm.Localize(StringTable.GetString715()), 31, 1.017f);
		public static BCMode Mode32 = new BCMode(MainForm.Localize(StringTable.GetString721()), 32, 1.018f);
		public static BCMode Mode33 = new BCMode(MainForm.Localize(StringTable.GetString695()), 33, 1.018f);
		public static BCMode Mode34 = new BCMode(MainForm.Localize(StringTable.GetString696()), 34, 1.018f);
		/// <summary>
		/// Codes 240 and 255 sit outside the 0 to 34 run and use 1f like the lowest codes.
		/// </summary>
		public static BCMode Mode240 = new BCMode(MainForm.Localize(StringTable.GetString694()), 240, 1f);
		public static BCMode Mode255 = new BCMode(MainForm.Localize(StringTable.GetString709()), 255, 1f);
		/// <summary>
		/// DefaultMode uses code 254 and is left out of AllModes. A lookup of 254 therefore reaches
		/// it only through the fallback in getModeByID.
		/// </summary>
		public static BCMode DefaultMode = new BCMode(MainForm.Localize(StringTable.GetString701()), 254, 1f);
		/// <summary>
		/// This must stay declared after the ModeN fields, because static initializers run in
		/// textual order and earlier fields would still be null here. The list holds 37 entries and
		/// is not sorted by code, since Mode4 follows Mode11. Each code appears only once, so the
		/// order does not change lookup results.
		/// </summary>
		public static List<BCMode> AllModes = new List<BCMode>() {
			Mode0, Mode1, Mode2, Mode3, Mode5, Mode6, Mode7, Mode11, Mode4, Mode8, Mode17, Mode18, Mode9, Mode10, Mode15, Mode16, Mode20, Mode21, Mode12, Mode13, Mode14, Mode19, Mode22, Mode23, Mode24, Mode25, Mode26, Mode27, Mode28, Mode29, Mode30, Mode31, Mode32, Mode33, Mode34, Mode240, Mode255
		};

		/// <summary>
		/// Finds the entry by a linear search of AllModes, for example id 17 returns Mode17.
		/// </summary>
		internal static BCMode getModeByID(byte id) {
			BCMode mode = AllModes.Find(x => x.Code == id);
			// Any id with no entry, such as 35 or 254, returns DefaultMode instead of null.
			return mode ?? DefaultMode;
		}
	}
}
