using System.Drawing;

namespace garveRix
{ /// <summary>
  /// stores variables used by multiple forms
  /// </summary>
    class S
    {
        /// <summary>
        /// Colour of header links that are not the current page.
        /// </summary>
        public static Color pribeVik = Color.FromArgb(0, 159, 42);
        /// <summary>
        /// Fonts are created once and shared by all forms, so no form should dispose them.
        /// </summary>
        public static Font font_large = new Font("Ebrima",32);
        public static Font font_small = new Font("Ebrima", 16);
        public static Font font_smaller = new Font("Ebrima", 12, FontStyle.Bold);
        /// <summary>
        /// Slots of control.is_window_open.
        /// </summary>
        public enum WINDOW { SOLDERING, IMPORT, SEARCH, SETTINGS, LANGUAGES, COLORPROFILE, INFO }
    }
}
