/*
 * Holds the program's shared settings state in static fields and loads it from files under the
 * user's application-data folder. read_settings must run first: it fills settings_list with the
 * COMport, language and colorprofile values from control.ini_settings, and read_language,
 * read_explanations, read_colors and save_settings all look those keys up. The language name picks
 * both an ini file of interface texts and a .lng file of explanations; the colour-profile name
 * picks a .clr file of colours. Failures inside the try blocks are rethrown as a plain Exception
 * carrying only the original message, so callers lose the original exception type.
 */
namespace garveRix
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;

    internal class settings
    {
        //*AppData\Roaming\Melvebex\
        public static string app_path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Melvebex\\";

        /// <summary>
        /// Clearing first lets this run again, since Dictionary.Add throws on a key that is already
        /// present.
        /// </summary>
        public static void read_settings() // beolvassa a settings.ini-t
        {
            settings_list.Clear();
            try
            {
                settings_list.Add("COMport", control.ini_settings.IniReadValue("settings", "COMport"));
                settings_list.Add("language", control.ini_settings.IniReadValue("settings", "language"));
                settings_list.Add("colorprofile", control.ini_settings.IniReadValue("settings", "colorprofile"));
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Loads key=value pairs from User\languages\explanation\&lt;language&gt;.lng under
        /// app_path; for language "en" the file is ...\explanation\en.lng.
        /// </summary>
        public static void read_explanations()  // beolvassa a kommentek fájait
        {
            StreamReader sr = null;
            try
            {
                string path = (app_path + "User\\languages\\explanation\\" + settings_list["language"] + ".lng");
                sr = new StreamReader(path);
                string line = "";
                // This runs only after the file has opened, so a failed open leaves the previous
                // explanations in place, while a failure on a later line leaves the dictionary
                // partly filled.
                explanations.Clear();
                while ((line = sr.ReadLine()) != null)
                {
                    // Only the text between the first and second '=' becomes the value: "a=b=c"
                    // gives key "a" and value "b". A line with no '=', including an empty line,
                    // has no tomb[1] and ends the load with an exception, as does a repeated key.
                    string[] tomb = line.Split('=');
                    explanations.Add(tomb[0], tomb[1]);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                // The file is released whether the load ends normally or on a bad line.
                if (sr != null) sr.Close();
            }
        }
        /// <summary>
        /// Fills lang from User\languages\&lt;language&gt;.ini under app_path, one entry per
        /// interface text.
        /// </summary>
        public static void read_language() // beolvassa ini a nyelveket, lang szótárba rakja
        {
            try
            {
                // Cleared before the ini is opened, so any failure below leaves lang empty or only
                // partly filled; a key repeated in this list would throw on Add.
                lang.Clear();
                IniFile ini = new IniFile(app_path + "User\\languages\\" + settings_list["language"] + ".ini");
                // Form1.cs
                lang.Add("Form1_Soldering_label", ini.IniReadValue("Form1", "Soldering_label"));
                lang.Add("Form1_Importing_label", ini.IniReadValue("Form1", "Importing_label"));
                lang.Add("Form1_Analysing_label", ini.IniReadValue("Form1", "Analysing_label"));
                lang.Add("Form1_Settings_label", ini.IniReadValue("Form1", "Settings_label"));
                // FormSoldering.cs
                lang.Add("FormSoldering_Preheat1_label", ini.IniReadValue("FormSoldering", "Preheat1_label"));
                lang.Add("FormSoldering_Preheat2_label", ini.IniReadValue("FormSoldering", "Preheat2_label"));
                lang.Add("FormSoldering_Preheat3_label", ini.IniReadValue("FormSoldering", "Preheat3_label"));
                lang.Add("FormSoldering_Solder_label", ini.IniReadValue("FormSoldering", "Solder_label"));
                lang.Add("FormSoldering_DoorOpen_label", ini.IniReadValue("FormSoldering", "DoorOpen_label"));
                lang.Add("FormSoldering_Bottom_heat_label", ini.IniReadValue("FormSoldering", "Bottom_heat_label"));
                lang.Add("FormSoldering_Bottom_heat_temp_label_SetBotTemp", ini.IniReadValue("FormSoldering", "Bottom_heat_temp_label_SetBotTemp"));
                // Most dictionary keys join the section and ini key with '_', but this one, like
                // the DarkLight_ and Size_ keys below, has no section prefix, so lookups must use
                // the keys exactly as written here.
                lang.Add("Bottom_heat_temp_label_FollowTemp", ini.IniReadValue("FormSoldering", "Bottom_heat_temp_label_FollowTemp"));
                lang.Add("FormSoldering_Temp_corr_label", ini.IniReadValue("FormSoldering", "Temp_corr_label"));
                lang.Add("FormSoldering_Temperature_label", ini.IniReadValue("FormSoldering", "Temperature_label"));
                lang.Add("FormSoldering_Measure_label", ini.IniReadValue("FormSoldering", "Measure_label"));
                lang.Add("FormSoldering_Tooltip_start", ini.IniReadValue("FormSoldering", "Tooltip_start"));
                lang.Add("FormSoldering_Tooltip_stop", ini.IniReadValue("FormSoldering", "Tooltip_stop"));
                lang.Add("FormSoldering_Tooltip_dooropen", ini.IniReadValue("FormSoldering", "Tooltip_dooropen"));
                lang.Add("FormSoldering_Tooltip_open_button", ini.IniReadValue("FormSoldering", "Tooltip_open_button"));
                lang.Add("FormSoldering_Tooltip_saveas_button", ini.IniReadValue("FormSoldering", "Tooltip_saveas_button"));
                lang.Add("FormSoldering_Tooltip_saveas_pic_button", ini.IniReadValue("FormSoldering", "Tooltip_saveas_pic_button"));
                lang.Add("FormSoldering_Tooltip_saveas_excel_button", ini.IniReadValue("FormSoldering", "Tooltip_saveas_excel_button"));
                // FormEditing.cs
                lang.Add("Editing_Open_button", ini.IniReadValue("Editing", "Open_button"));
                lang.Add("Editing_Save_button", ini.IniReadValue("Editing", "Save_button"));
                lang.Add("Editing_SaveAs_button", ini.IniReadValue("Editing", "SaveAs_button"));
                lang.Add("Editing_Settings_button", ini.IniReadValue("Editing", "Settings_button"));
                lang.Add("Editing_Preheat1_text", ini.IniReadValue("Editing", "Preheat1_text"));
                lang.Add("Editing_Preheat2_text", ini.IniReadValue("Editing", "Preheat2_text"));
                lang.Add("Editing_Preheat3_text", ini.IniReadValue("Editing", "Preheat3_text"));
                lang.Add("Editing_Solder_text", ini.IniReadValue("Editing", "Solder_text"));
                lang.Add("Editing_DoorOpen_temp_text", ini.IniReadValue("Editing", "DoorOpen_temp_text"));
                lang.Add("Editing_Hood_checkbox", ini.IniReadValue("Editing", "Hood_checkbox"));
                lang.Add("Editing_Set_bottom_temp_text", ini.IniReadValue("Editing", "Set_bottom_temp_text"));
                lang.Add("Editing_Follow_bottom_temp_text", ini.IniReadValue("Editing", "Follow_bottom_temp_text"));
                lang.Add("Editing_Is_tempcorr", ini.IniReadValue("Editing", "Is_tempcorr"));
                lang.Add("Editing_TempCorrAt_text", ini.IniReadValue("Editing", "TempCorrAt_text"));
                lang.Add("Editing_Colour_text", ini.IniReadValue("Editing", "Colour_text"));
                // The dictionary key ends in _text, but the ini key read is HeatUp_condition; the
                // two names need not match.
                lang.Add("Editing_HeatUp_condition_text", ini.IniReadValue("Editing", "HeatUp_condition"));
                lang.Add("Editing_Thickness_text", ini.IniReadValue("Editing", "Thickness_text"));
                lang.Add("Editing_Copper_count_text", ini.IniReadValue("Editing", "Copper_count_text"));
                lang.Add("Editing_Size_text", ini.IniReadValue("Editing", "Size_text"));
                lang.Add("Editing_Layers_text", ini.IniReadValue("Editing", "Layers_text"));
                lang.Add("Editing_Type_text", ini.IniReadValue("Editing", "Type_text"));
                lang.Add("Editing_Name_text", ini.IniReadValue("Editing", "Name_text"));
                // These DarkLight_ and Size_ entries come from the Editing section but are stored
                // without the Editing_ prefix.
                lang.Add("DarkLight_Dark", ini.IniReadValue("Editing", "DarkLight_Dark"));
                lang.Add("DarkLight_Light", ini.IniReadValue("Editing", "DarkLight_Light"));
                lang.Add("Size_Mini", ini.IniReadValue("Editing", "Size_Mini"));
                lang.Add("Size_Small", ini.IniReadValue("Editing", "Size_Small"));
                lang.Add("Size_Medium", ini.IniReadValue("Editing", "Size_Medium"));
                lang.Add("Size_Large", ini.IniReadValue("Editing", "Size_Large"));
                lang.Add("Size_Extra", ini.IniReadValue("Editing", "Size_Extra"));
                lang.Add("Editing_Advanced_groupbox", ini.IniReadValue("Editing", "Advanced_groupbox"));
                // FormProfileSelect.cs
                lang.Add("ProfileSelect_Login_text", ini.IniReadValue("ProfileSelect", "Login_text"));
                lang.Add("ProfileSelect_Password_text", ini.IniReadValue("ProfileSelect", "Password_text"));
                lang.Add("ProfileSelect_EC_ordernum_text", ini.IniReadValue("ProfileSelect", "EC_ordernum_text"));
                lang.Add("ProfileSelect_Search_PCB", ini.IniReadValue("ProfileSelect", "Search_PCB"));
                lang.Add("ProfileSelect_Type_text", ini.IniReadValue("ProfileSelect", "Type_text"));
                lang.Add("ProfileSelect_Colour_text", ini.IniReadValue("ProfileSelect", "Colour_text"));
                lang.Add("ProfileSelect_Total_size_text", ini.IniReadValue("ProfileSelect", "Total_size_text"));
                lang.Add("ProfileSelect_Layers_text", ini.IniReadValue("ProfileSelect", "Layers_text"));
                lang.Add("ProfileSelect_Thickness_text", ini.IniReadValue("ProfileSelect", "Thickness_text"));
                lang.Add("ProfileSelect_Copper_count_text", ini.IniReadValue("ProfileSelect", "Copper_count_text"));
                lang.Add("ProfileSelect_Hood_text", ini.IniReadValue("ProfileSelect", "Hood_text"));
                lang.Add("ProfileSelect_Select_profile_text", ini.IniReadValue("ProfileSelect", "Select_profile_text"));
                lang.Add("ProfileSelect_Preheat1_text", ini.IniReadValue("ProfileSelect", "Preheat1_text"));
                lang.Add("ProfileSelect_Preheat2_text", ini.IniReadValue("ProfileSelect", "Preheat2_text"));
                lang.Add("ProfileSelect_Preheat3_text", ini.IniReadValue("ProfileSelect", "Preheat3_text"));
                lang.Add("ProfileSelect_Hold_zona_text", ini.IniReadValue("ProfileSelect", "Hold_zona_text"));
                lang.Add("ProfileSelect_DoorOpen_temp_text", ini.IniReadValue("ProfileSelect", "DoorOpen_temp_text"));
                lang.Add("ProfileSelect_Save_text", ini.IniReadValue("ProfileSelect", "Save_text"));
                //Settings_menu.cs
                lang.Add("Settings_Settings", ini.IniReadValue("Settings", "Settings_Settings"));
                lang.Add("Settings_Colorprofile", ini.IniReadValue("Settings", "Settings_Colorprofile"));
                lang.Add("Settings_Languages", ini.IniReadValue("Settings", "Settings_Languages"));
                //FormSettingsColorProfile.cs
                lang.Add("FormSettingsColorProfile_label11", ini.IniReadValue("FormSettingsColorProfile", "label11"));
                lang.Add("FormSettingsColorProfile_label12", ini.IniReadValue("FormSettingsColorProfile", "label12"));
                lang.Add("FormSettingsColorProfile_label13", ini.IniReadValue("FormSettingsColorProfile", "label13"));
                lang.Add("FormSettingsColorProfile_button1", ini.IniReadValue("FormSettingsColorProfile", "button1"));
                lang.Add("FormSettingsColorProfile_button2", ini.IniReadValue("FormSettingsColorProfile", "button2"));
                lang.Add("FormSettingsColorProfile_button4", ini.IniReadValue("FormSettingsColorProfile", "button4"));
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Builds the colour list from User\colorprofiles\cs.&lt;colorprofile&gt;.clr; for
        /// colorprofile "dark" the file is cs.dark.clr. Lines are read in order, so a colour's
        /// index in colors is its line number counting from zero.
        /// </summary>
        public static void read_colors() // beolvassa a clr fájlt
        {
            // Cleared before the file is opened, so a failed open leaves colors empty. The lookup
            // on the next line sits outside the try blocks, so a missing colorprofile key surfaces
            // as the dictionary's own exception, not a wrapped one.
            colors.Clear();
            string colorprofile_file = "cs." + settings_list["colorprofile"];
            StreamReader sr = null;
            try
            {
                sr = new StreamReader(app_path + "User\\colorprofiles\\" + colorprofile_file + ".clr");
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            try
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    // FromHtml accepts forms such as "#FF8000" (R 255, G 128, B 0) or a colour
                    // name; FromArgb(R, G, B) then rebuilds it as an opaque colour without a
                    // known-colour name, so "Red" becomes a plain 255,0,0 value that compares
                    // equal to other FromArgb colours with the same channels.
                    Color html_color = ColorTranslator.FromHtml(line);
                    Color rgb_color = Color.FromArgb(html_color.R, html_color.G, html_color.B);
                    colors.Add(rgb_color);
                }
                sr.Close();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                sr.Close();
            }
        }
        /// <summary>
        /// Writes the three settings_list values back through control.ini_settings, so
        /// settings_list must already hold COMport, language and colorprofile, normally from
        /// read_settings.
        /// </summary>
        public static void save_settings() // kiírja a settings.ini-be ami kell
        {
            try
            {
                control.ini_settings.IniWriteValue("settings", "COMport", settings_list["COMport"]);
                control.ini_settings.IniWriteValue("settings", "language", settings_list["language"]);
                control.ini_settings.IniWriteValue("settings", "colorprofile", settings_list["colorprofile"]);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public delegate void feldolgoz(String _uzenet_);
        public delegate void mindbezar(String input);

        /// <summary>
        /// Holds COMport, language and colorprofile after read_settings; a value changed here is
        /// written out by save_settings.
        /// </summary>
        public static Dictionary<string, string> settings_list = new Dictionary<string, string>();
        /// <summary>
        /// Interface texts filled by read_language, keyed as listed there.
        /// </summary>
        public static Dictionary<string, string> lang = new Dictionary<string, string>();
        /// <summary>
        /// Explanation texts filled by read_explanations, keyed by the text before the first '=' on
        /// each line.
        /// </summary>
        public static Dictionary<string, string> explanations = new Dictionary<string, string>();
        /// <summary>
        /// Colours in .clr file order, filled by read_colors.
        /// </summary>
        public static List<Color> colors = new List<Color>();

        public static string serialport_name = "";
        public static Boolean ask_timer = true;

        public static int timer_counter = 0;

        public static int width = 1280;
        public static int height = 720;
        public static Point Location = new Point(0, 0);

        /// <summary>
        /// Static initializers run in textual order, so app_path, declared above, is already set
        /// when this path is built; declared below this line it would still be null, and the path
        /// would become the relative "User\settings.ini".
        /// </summary>
        public static IniFile ini = new IniFile(app_path + "User\\settings.ini");
    }
}
