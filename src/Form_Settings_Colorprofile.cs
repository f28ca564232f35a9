namespace garveRix
{
    /// <summary>
    /// Colour profile page of the settings (slot 5 of control.is_window_open): it lists the
    /// profiles in User\colorprofiles (files cs.&lt;name&gt;.clr); choosing one makes it the
    /// colour profile of every window.
    /// </summary>
    public class Form_Settings_Colorprofile : Form_Settings_Choice
    {
        public Form_Settings_Colorprofile() : base("colorprofile", "Settings_Colorprofile", "colorprofiles", "cs.", ".clr")
        {
            control.is_window_open[(int)S.WINDOW.COLORPROFILE] = this;
        }

        protected override void reload()
        {
            settings.read_colors();
        }
    }
}
