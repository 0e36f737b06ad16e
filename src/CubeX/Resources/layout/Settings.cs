/*
 * Holds the app's counters, user choices and palette and pattern lists as process-wide static
 * fields, and mirrors them to one private Android preferences file. Load has to run first: it
 * opens the file and keeps one editor for later writes. It then either reads every value back or,
 * if Verify finds any of its fourteen required keys missing, resets all fields to defaults and
 * writes them at once with Save. Save relies on the editor that Load creates. Lists are stored as
 * single comma-joined strings and split again on load.
 */
namespace CubeX.Resources.layout
{
    using System.Collections.Generic;
    using Android.App;
    using Android.Content;

    public static class Settings
    {
        /// <summary>
        /// Opened by Load; Verify checks key presence against it and the read branch of Load takes
        /// values from it.
        /// </summary>
        private static ISharedPreferences Prefs;

        /// <summary>
        /// Created once in Load and reused by every Save, so all puts go through the same editor
        /// before Apply.
        /// </summary>
        private static ISharedPreferencesEditor PrefEditor;

        /// <summary>
        /// These structs are used only as named groups of static fields; no instance is created,
        /// and every value is shared across the whole process.
        /// </summary>
        public struct Stats
        {
            public static bool Calibrated, ScanTutored, SolveTutored, ManIPTutored;
            public static int SolveCount, SessionCount;
        }

        public struct UserPeferences
        {
            public static int SpeedDuration, SelectedPalette;
            public static bool NoRateFlag, NoCalibFlag, UseKociemba, CustomSchemeEnabled;
        }

        public struct Properties
        {
            public static int PaletteCount, PatternCount;
            /// <summary>
            /// Lists start non-null so the fallback joins in Load have something to join before any
            /// stored value is read.
            /// </summary>
            public static List<string> PaletteNames = new List<string>();
            public static List<string> ValidColors = new List<string>();
            public static List<string> PatternNames = new List<string>();
            public static List<string> PatternCodes = new List<string>();
            public static List<string> FaceSelects = new List<string>();
            public static List<string> SchemeColors = new List<string>();
            /// <summary>
            /// Save never writes FirstRun and the read branch of Load never sets it, so it is true
            /// only in the process that has just written the defaults.
            /// </summary>
            public static bool NoAd, FirstRun;
            public static readonly string CurrentVersion = "v2.3.0.1";
        }

        public static void Load()
        {
            Prefs = Application.Context.GetSharedPreferences("dSettingsFile", FileCreationMode.Private);
            PrefEditor = Prefs.Edit();
            // A single missing required key discards the whole stored set, not just that key.
            if (!Verify())
            {
                Stats.SessionCount = 0;
                Stats.SolveCount = 0;
                Stats.Calibrated = false;
                Stats.ScanTutored = false;
                Stats.SolveTutored = false;
                Stats.ManIPTutored = false;
                UserPeferences.SpeedDuration = 650;
                UserPeferences.UseKociemba = true;
                UserPeferences.SelectedPalette = 0;
                UserPeferences.NoRateFlag = false;
                UserPeferences.NoCalibFlag = false;
                UserPeferences.CustomSchemeEnabled = false;
                Properties.PaletteCount = 1;
                Properties.PatternCount = 0;
                Properties.NoAd = false;
                Properties.FirstRun = true;
                Properties.PaletteNames = new List<string> { "Default" };
                Properties.ValidColors = new List<string> { "#00AA00", "#FF6600", "#0061FF", "#FF0000", "#EEDD00", "#EEEEEE" };
                Properties.SchemeColors = new List<string> { "#00AA00", "#FF6600", "#0061FF", "#FF0000", "#EEDD00", "#EEEEEE" };
                Properties.PatternNames = new List<string>();
                Properties.PatternCodes = new List<string>();
                Properties.FaceSelects = new List<string>();
                // Writing the defaults immediately means the next Load passes Verify and takes the
                // read branch.
                Save();
            }
            else
            {
                Stats.SessionCount = Prefs.GetInt("SessionCount", 0);
                Stats.SolveCount = Prefs.GetInt("SolveCount", 0);
                Stats.Calibrated = Prefs.GetBoolean("Calibrated", false);
                Stats.ScanTutored = Prefs.GetBoolean("ScanTutored", false);
                Stats.SolveTutored = Prefs.GetBoolean("SolveTutored", false);
                Stats.ManIPTutored = Prefs.GetBoolean("ManIPTutored", false);
                UserPeferences.SpeedDuration = Prefs.GetInt("SpeedDuration", 650);
                UserPeferences.UseKociemba = Prefs.GetBoolean("UseKociemba", false);
                UserPeferences.SelectedPalette = Prefs.GetInt("SelectedPalette", 0);
                UserPeferences.NoRateFlag = Prefs.GetBoolean("NoRateFlag", false);
                UserPeferences.NoCalibFlag = Prefs.GetBoolean("NoCalibFlag", false);
                UserPeferences.CustomSchemeEnabled = Prefs.GetBoolean("CustomSchemeEnabled", false);
                Properties.NoAd = Prefs.GetBoolean("NoAd", false);
                Properties.PaletteCount = Prefs.GetInt("PaletteCount", 1);
                Properties.PatternCount = Prefs.GetInt("PatternCount", 0);
                // The fallback is the current in-memory list joined with commas. The stored string
                // is split on commas, so "a,b,c" becomes three entries, and an entry that itself
                // contains a comma would come back as two.
                Properties.ValidColors = new List<string>(Prefs.GetString("ValidColors", string.Join(",", Properties.ValidColors)).Split(','));
                Properties.PaletteNames = new List<string>(Prefs.GetString("PaletteNames", string.Join(",", Properties.PaletteNames)).Split(','));
                // Verify does not require SchemeColors, so a stored file without that key gets the
                // six default entries instead of a split fallback.
                Properties.SchemeColors = Prefs.Contains("SchemeColors") ? new List<string>(Prefs.GetString("SchemeColors", string.Join(",", Properties.SchemeColors)).Split(',')) : new List<string> { "#00AA00", "#FF6600", "#0061FF", "#FF0000", "#EEDD00", "#EEEEEE" };
                // Splitting an empty stored string gives one empty entry, so a zero count forces
                // truly empty lists. With PatternCount 2 and stored names "x,y", PatternNames gets
                // two entries; names, codes and face selections are read together.
                if (Properties.PatternCount != 0)
                {
                    Properties.PatternNames = new List<string>(Prefs.GetString("PatternNames", string.Join(",", Properties.PatternNames)).Split(','));
                    Properties.PatternCodes = new List<string>(Prefs.GetString("PatternCodes", string.Join(",", Properties.PatternCodes)).Split(','));
                    Properties.FaceSelects = new List<string>(Prefs.GetString("FaceSelects", string.Join(",", Properties.FaceSelects)).Split(','));
                }
                else
                {
                    Properties.PatternNames = new List<string>();
                    Properties.PatternCodes = new List<string>();
                    Properties.FaceSelects = new List<string>();
                }
            }
        }

        public static void Save()
        {
            PrefEditor.PutInt("SessionCount", Stats.SessionCount);
            PrefEditor.PutInt("SolveCount", Stats.SolveCount);
            PrefEditor.PutBoolean("Calibrated", Stats.Calibrated);
            PrefEditor.PutBoolean("ScanTutored", Stats.ScanTutored);
            PrefEditor.PutBoolean("SolveTutored", Stats.SolveTutored);
            PrefEditor.PutBoolean("ManIPTutored", Stats.ManIPTutored);
            PrefEditor.PutInt("SpeedDuration", UserPeferences.SpeedDuration);
            PrefEditor.PutBoolean("UseKociemba", UserPeferences.UseKociemba);
            PrefEditor.PutInt("SelectedPalette", UserPeferences.SelectedPalette);
            PrefEditor.PutBoolean("NoRateFlag", UserPeferences.NoRateFlag);
            PrefEditor.PutBoolean("NoCalibFlag", UserPeferences.NoCalibFlag);
            PrefEditor.PutBoolean("CustomSchemeEnabled", UserPeferences.CustomSchemeEnabled);
            PrefEditor.PutBoolean("NoAd", Properties.NoAd);
            PrefEditor.PutInt("PaletteCount", Properties.PaletteCount);
            PrefEditor.PutInt("PatternCount", Properties.PatternCount);
            PrefEditor.PutString("ValidColors", string.Join(",", Properties.ValidColors));
            PrefEditor.PutString("SchemeColors", string.Join(",", Properties.SchemeColors));
            PrefEditor.PutString("PaletteNames", string.Join(",", Properties.PaletteNames));
            PrefEditor.PutString("PatternNames", string.Join(",", Properties.PatternNames));
            PrefEditor.PutString("PatternCodes", string.Join(",", Properties.PatternCodes));
            PrefEditor.PutString("FaceSelects", string.Join(",", Properties.FaceSelects));
            // Apply updates the in-memory preferences at once and writes to disk in the
            // background, without returning a success result.
            PrefEditor.Apply();
        }

        /// <summary>
        /// Checks only that keys exist, not their types or list lengths; SpeedDuration,
        /// CustomSchemeEnabled, PatternCount, SchemeColors and the pattern lists are not required.
        /// </summary>
        private static bool Verify()
        {
            if (!Prefs.Contains("ManIPTutored")) return false;
            if (!Prefs.Contains("SolveTutored")) return false;
            if (!Prefs.Contains("NoCalibFlag")) return false;
            if (!Prefs.Contains("NoRateFlag")) return false;
            if (!Prefs.Contains("SolveCount")) return false;
            if (!Prefs.Contains("ScanTutored")) return false;
            if (!Prefs.Contains("Calibrated")) return false;
            if (!Prefs.Contains("SessionCount")) return false;
            if (!Prefs.Contains("NoAd")) return false;
            if (!Prefs.Contains("UseKociemba")) return false;
            if (!Prefs.Contains("PaletteCount")) return false;
            if (!Prefs.Contains("SelectedPalette")) return false;
            if (!Prefs.Contains("ValidColors")) return false;
            if (!Prefs.Contains("PaletteNames")) return false;
            return true;
        }
    }
}
