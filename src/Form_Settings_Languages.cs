namespace garveRix
{
    /// <summary>
    /// Language page of the settings (slot 4 of control.is_window_open): it lists the languages
    /// in User\languages (files &lt;name&gt;.ini); choosing one makes it the language of every
    /// window.
    /// </summary>
    public class Form_Settings_Languages : Form_Settings_Choice
    {
        public Form_Settings_Languages() : base("language", "Settings_Languages", "languages", "", ".ini")
        {
            control.is_window_open[(int)S.WINDOW.LANGUAGES] = this;
        }

        protected override void reload()
        {
            settings.read_language();
            settings.read_explanations();
        }
    }
}
