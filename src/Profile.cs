/*
 * Builds a WinForms group box that shows two heating process profiles side by side, one under a
 * Pilot header and one under an Oven header, as a grid of read-only labels plus two keep buttons.
 * Profile_unit's constructor creates the labels and wraps each stage's temperature and time labels
 * into a stage table. It then fills every value label's text from two MY_Process objects and nests
 * the value grid and the button table in a container table inside Profile_groupbox. The label
 * classes further down only fix colour, placement and tab order; all displayed text is written by
 * Profile_unit. The order of the children array and the indices later written into it must stay in
 * step, or the wrong labels end up in the grid.
 */
using System.Windows.Forms;
using System.Drawing;
namespace garveRix
{
    /// <summary>
    /// Plain class, not a Control: its public fields keep references to the controls it creates,
    /// and Profile_groupbox is the root of the tree those controls end up in.
    /// </summary>
    class Profile_unit
    {
        /// <summary>
        /// Root of the assembled tree: group box, then container_table, then value_table and
        /// button_table.
        /// </summary>
        public Profile_groupbox Profile_groupbox;
        /// <summary>
        /// Receives the 29-entry children array built in the constructor, after the setting labels
        /// have been written back into it.
        /// </summary>
        public value_table value_table;
        public button_table button_table;
        public container_table container_table;

        /// <summary>
        /// One table per pilot stage; each is built from that stage's temperature label and time
        /// label.
        /// </summary>
        public preheat1_pilot_table preheat1_pilot_table;
        public preheat2_pilot_table preheat2_pilot_table;
        public preheat3_pilot_table preheat3_pilot_table;
        public reflow_pilot_table reflow_pilot_table;

        /// <summary>
        /// Oven stage tables, built the same way from the oven temperature and time labels.
        /// </summary>
        public preheat1_oven_table preheat1_oven_table;
        public preheat2_oven_table preheat2_oven_table;
        public preheat3_oven_table preheat3_oven_table;
        public reflow_oven_table reflow_oven_table;

        /// <summary>
        /// Row captions for the grid; one set serves both the Pilot and the Oven column.
        /// </summary>
        public Preheat1_name_label Preheat1_name_label;
        public Preheat2_name_label Preheat2_name_label;
        public Preheat3_name_label Preheat3_name_label;
        public Reflow_name_label Reflow_name_label;
        public Hood_name_label Hood_name_label;
        public DoorOpen_temp_name_label DoorOpen_temp_name_label;
        public Bottom_heat_name_label Bottom_heat_name_label;
        public Temp_corr_name_label Temp_corr_name_label;
        public TrampUp_name_label TrampUp_name_label;

        /// <summary>
        /// Pilot temperature cells: text is the stage temperature followed by " °C", or "X" when
        /// the stage's enable flag is off.
        /// </summary>
        public preheat1_pilot_temp_label preheat1_pilot_temp_label;
        public preheat2_pilot_temp_label preheat2_pilot_temp_label;
        public preheat3_pilot_temp_label preheat3_pilot_temp_label;
        public reflow_pilot_temp_label reflow_pilot_temp_label;

        /// <summary>
        /// Pilot time cells: text is the stage time followed by " s", or "X" when the stage is
        /// disabled.
        /// </summary>
        public preheat1_pilot_time_label preheat1_pilot_time_label;
        public preheat2_pilot_time_label preheat2_pilot_time_label;
        public preheat3_pilot_time_label preheat3_pilot_time_label;
        public reflow_pilot_time_label reflow_pilot_time_label;

        /// <summary>
        /// Pilot setting labels in the order hood, door open, bottom heat, temperature correction,
        /// ramp-up condition, the same order they take at children indices 19 to 23.
        /// </summary>
        public hood_pilot_label hood_pilot_label;
        public dooropen_pilot_label dooropen_pilot_label;
        public bottomheat_pilot_label bottomheat_pilot_label;
        public tempcorr_pilot_label tempcorr_pilot_label;
        public trampup_pilot_label trampup_pilot_label;

        /// <summary>
        /// Oven temperature cells, filled by the same rules as the pilot ones but from
        /// profile_oven.
        /// </summary>
        public preheat1_oven_temp_label preheat1_oven_temp_label;
        public preheat2_oven_temp_label preheat2_oven_temp_label;
        public preheat3_oven_temp_label preheat3_oven_temp_label;
        public reflow_oven_temp_label reflow_oven_temp_label;

        /// <summary>
        /// Oven time cells, " s" suffix or "X" like the pilot column.
        /// </summary>
        public preheat1_oven_time_label preheat1_oven_time_label;
        public preheat2_oven_time_label preheat2_oven_time_label;
        public preheat3_oven_time_label preheat3_oven_time_label;
        public reflow_oven_time_label reflow_oven_time_label;

        /// <summary>
        /// Oven setting labels, occupying children indices 24 to 28 in the same order as the pilot
        /// ones.
        /// </summary>
        public hood_oven_label hood_oven_label;
        public dooropen_oven_label dooropen_oven_label;
        public bottomheat_oven_label bottomheat_oven_label;
        public tempcorr_oven_label tempcorr_oven_label;
        public trampup_oven_label trampup_oven_label;

        /// <summary>
        /// Both buttons are constructed with profile_number and go into button_table, not into the
        /// value grid.
        /// </summary>
        public keep_pilot_button keep_pilot_button;
        public keep_oven_button keep_oven_button;

        /// <summary>
        /// Form handed to every control constructor this class calls.
        /// </summary>
        public Form form;
        /// <summary>
        /// Set from the constructor argument and passed on to both keep buttons.
        /// </summary>
        public int profile_number = 0;
        /// <summary>
        /// profile_pilot and profile_oven are read field by field with no null check, so both must
        /// be non-null. Order matters: labels are created before the tables that take them, texts
        /// are set, the setting labels are written into children, and only then are value_table,
        /// button_table, container_table and the group box built, innermost first.
        /// </summary>
        public Profile_unit(Form form, MY_Process profile_pilot, MY_Process profile_oven, int profile_number)
        {
            this.form = form;
            this.profile_number = profile_number;

            this.Preheat1_name_label = new Preheat1_name_label(form);
            this.Preheat2_name_label = new Preheat2_name_label(form);
            this.Preheat3_name_label = new Preheat3_name_label(form);
            this.Reflow_name_label = new Reflow_name_label(form);
            this.Hood_name_label = new Hood_name_label(form);
            this.DoorOpen_temp_name_label = new DoorOpen_temp_name_label(form);
            this.Bottom_heat_name_label = new Bottom_heat_name_label(form);
            this.Temp_corr_name_label =new Temp_corr_name_label(form);
            this.TrampUp_name_label = new TrampUp_name_label(form);

            // Temperature and time labels must exist before the stage tables below, because each
            // table constructor takes a pair of them.
            this.preheat1_pilot_temp_label = new preheat1_pilot_temp_label(form);
            this.preheat2_pilot_temp_label = new preheat2_pilot_temp_label(form);
            this.preheat3_pilot_temp_label=new preheat3_pilot_temp_label(form);
            this.reflow_pilot_temp_label = new reflow_pilot_temp_label(form);

            this.preheat1_pilot_time_label = new preheat1_pilot_time_label(form);
            this.preheat2_pilot_time_label =new preheat2_pilot_time_label(form);
            this.preheat3_pilot_time_label =new preheat3_pilot_time_label(form);
            this.reflow_pilot_time_label = new reflow_pilot_time_label(form);

            this.hood_pilot_label = new hood_pilot_label(form);
            this.dooropen_pilot_label = new dooropen_pilot_label(form);
            this.bottomheat_pilot_label = new bottomheat_pilot_label(form);
            this.tempcorr_pilot_label = new tempcorr_pilot_label(form);
            this.trampup_pilot_label = new trampup_pilot_label(form);

            this.preheat1_oven_temp_label = new preheat1_oven_temp_label(form);
            this.preheat2_oven_temp_label = new preheat2_oven_temp_label(form);
            this.preheat3_oven_temp_label = new preheat3_oven_temp_label(form);
            this.reflow_oven_temp_label = new reflow_oven_temp_label(form);

            this.preheat1_oven_time_label =new preheat1_oven_time_label(form);
            this.preheat2_oven_time_label = new preheat2_oven_time_label(form);
            this.preheat3_oven_time_label = new preheat3_oven_time_label(form);
            this.reflow_oven_time_label = new reflow_oven_time_label(form);

            this.hood_oven_label = new hood_oven_label(form);
            this.dooropen_oven_label = new dooropen_oven_label(form);
            this.bottomheat_oven_label = new bottomheat_oven_label(form);
            this.tempcorr_oven_label = new tempcorr_oven_label(form);
            this.trampup_oven_label = new trampup_oven_label(form);

            // Each stage table pairs the temperature and time label of one stage, e.g.
            // preheat1_pilot_table gets preheat1_pilot_temp_label and preheat1_pilot_time_label.
            this.preheat1_pilot_table= new preheat1_pilot_table(form, preheat1_pilot_temp_label, preheat1_pilot_time_label);
            this.preheat2_pilot_table = new preheat2_pilot_table(form, preheat2_pilot_temp_label, preheat2_pilot_time_label);
            this.preheat3_pilot_table= new preheat3_pilot_table(form, preheat3_pilot_temp_label, preheat3_pilot_time_label);
            this.reflow_pilot_table = new reflow_pilot_table(form, reflow_pilot_temp_label, reflow_pilot_time_label);

            this.preheat1_oven_table = new preheat1_oven_table(form, preheat1_oven_temp_label, preheat1_oven_time_label);
            this.preheat2_oven_table = new preheat2_oven_table(form, preheat2_oven_temp_label, preheat2_oven_time_label);
            this.preheat3_oven_table = new preheat3_oven_table(form, preheat3_oven_temp_label, preheat3_oven_time_label);
            this.reflow_oven_table = new reflow_oven_table(form, reflow_oven_temp_label, reflow_oven_time_label);

            // Keep buttons are created here so they can be handed to button_table near the end.
            this.keep_pilot_button =new keep_pilot_button(form, profile_number);
            this.keep_oven_button = new keep_oven_button(form, profile_number);
            // Array layout: 0 to 8 row captions, 9 Pilot header, 10 Oven header, 11 to 14 pilot
            // stage tables, 15 to 18 oven stage tables, 19 to 23 pilot setting labels, 24 to 28
            // oven setting labels, 29 entries in all. Entries 19 to 28 are overwritten further
            // down with the field labels that receive text.
            Control[] children = new Control[] {
                new Preheat1_name_label(form),
                new Preheat2_name_label(form),
                new Preheat3_name_label(form),
                new Reflow_name_label(form),
                new Hood_name_label(form),
                new DoorOpen_temp_name_label(form),
                new Bottom_heat_name_label(form),
                new Temp_corr_name_label(form),
                new TrampUp_name_label(form),

                new Pilot_name_label(form),
                new Oven_name_label(form),

                new preheat1_pilot_table(form, preheat1_pilot_temp_label, preheat1_pilot_time_label),
                new preheat2_pilot_table(form, preheat2_pilot_temp_label, preheat2_pilot_time_label),
                new preheat3_pilot_table(form, preheat3_pilot_temp_label, preheat3_pilot_time_label),
                new reflow_pilot_table(form, reflow_pilot_temp_label, reflow_pilot_time_label),

                new preheat1_oven_table(form, preheat1_oven_temp_label, preheat1_oven_time_label),
                new preheat2_oven_table(form, preheat2_oven_temp_label, preheat2_oven_time_label),
                new preheat3_oven_table(form, preheat3_oven_temp_label, preheat3_oven_time_label),
                new reflow_oven_table(form, reflow_oven_temp_label, reflow_oven_time_label),


                new hood_pilot_label(form),
                new dooropen_pilot_label(form),
                new bottomheat_pilot_label(form),
                new tempcorr_pilot_label(form),
                new trampup_pilot_label(form),


                new hood_oven_label(form),
                new dooropen_oven_label(form),
                new bottomheat_oven_label(form),
                new tempcorr_oven_label(form),
                new trampup_oven_label(form)
                };
            //Creating Profile
            //1) Preheat1_name_label
            this.Preheat1_name_label = new Preheat1_name_label(form);

            //2) Preheat2_name_label
            this.Preheat2_name_label = new Preheat2_name_label(form);

            //3) Preheat3_name_label
            this.Preheat3_name_label = new Preheat3_name_label(form);

            //4) Reflow_name_label
            this.Reflow_name_label = new Reflow_name_label(form);

            //5) Hood_name_label
            this.Hood_name_label = new Hood_name_label(form);

            //6) DoorOpen_temp_name_label
            this.DoorOpen_temp_name_label = new DoorOpen_temp_name_label(form);

            //7) Bottom_heat_name_label
            this.Bottom_heat_name_label = new Bottom_heat_name_label(form);

            //8) Temp_corr_name_label
            this.Temp_corr_name_label = new Temp_corr_name_label(form);

            //9) TrampUp_name_label
            this.TrampUp_name_label = new TrampUp_name_label(form);
            //Pilot\\
            if (profile_pilot.is_preheat1) {
                // Stage 1 is shown only when is_preheat1 is set; e.g. preheat1_temp 150 gives "150
                // °C", otherwise the cell shows "X".
                this.preheat1_pilot_temp_label.Text = profile_pilot.preheat1_temp.ToString() + " °C";
            }
            else
            {
                this.preheat1_pilot_temp_label.Text = "X";
            }
            if (profile_pilot.is_preheat2)
            {
                // Stage 2 follows the same rule, keyed on is_preheat2.
                this.preheat2_pilot_temp_label.Text = profile_pilot.preheat2_temp.ToString() + " °C";
            }
            else
            {
                this.preheat2_pilot_temp_label.Text = "X";
            }
            if (profile_pilot.is_preheat3)
            {
                // Stage 3 likewise, keyed on is_preheat3.
                this.preheat3_pilot_temp_label.Text = profile_pilot.preheat3_temp.ToString() + " °C";
            }
            else
            {
                this.preheat3_pilot_temp_label.Text = "X";
            }
            // Reflow has no enable flag here, so its temperature is always written; e.g.
            // solder_temp 245 gives "245°C".
            this.reflow_pilot_temp_label.Text = profile_pilot.solder_temp.ToString() + "°C";
            // Time cells are tested against the same stage flags as the temperatures, so a
            // disabled stage shows "X" in both columns; e.g. preheat1_time 90 gives "90 s".
            if (profile_pilot.is_preheat1)
            {
                this.preheat1_pilot_time_label.Text = profile_pilot.preheat1_time.ToString() + " s";
            }
            else
            {
                this.preheat1_pilot_time_label.Text = "X";
            }
            if (profile_pilot.is_preheat2)
            {
                this.preheat2_pilot_time_label.Text = profile_pilot.preheat2_time.ToString() + " s";
            }
            else
            {
                this.preheat2_pilot_time_label.Text = "X";
            }
            if (profile_pilot.is_preheat3)
            {
                this.preheat3_pilot_time_label.Text = profile_pilot.preheat3_time.ToString() + " s";
            }
            else
            {
                this.preheat3_pilot_time_label.Text = "X";
            }
            // Reflow time is always written, e.g. solder_time 60 gives "60 s".
            this.reflow_pilot_time_label.Text = profile_pilot.solder_time.ToString() + " s";

            // Hood is shown as ON or OFF from the is_hood flag alone.
            if (profile_pilot.is_hood)
            {
                this.hood_pilot_label.Text = "ON";
            }
            else
            {
                this.hood_pilot_label.Text = "OFF";
            }
            // Door-open temperature has no flag and is always shown with " °C".
            this.dooropen_pilot_label.Text = profile_pilot.dooropen_temp.ToString() + " °C";

            // Starts empty, but one of the two branches below always assigns it.
            string bot_heat_var_pilot = "";
            // set_follow picks the mode: when true with follow_temp 30 the text is "Follow 30 °C";
            // when false with set_bot_temp 120 it is "Set 120 °C". Only the field for the chosen
            // mode appears.
            if (profile_pilot.set_follow)
            {
                bot_heat_var_pilot = "Follow " + profile_pilot.follow_temp + " °C";
            }
            else
            {
                bot_heat_var_pilot = "Set " + profile_pilot.set_bot_temp + " °C";
            }
            // Built the same way as the bottom-heat text and assigned later.
            string temp_corr_pilot = "";
            // With is_temp_corr set, temp_corr_value 5 and temp_corr_at 200 the text is "5 at
            // 200", with no unit added; otherwise it is "No".
            if (profile_pilot.is_temp_corr)
            {
                temp_corr_pilot = profile_pilot.temp_corr_value + " at " + profile_pilot.temp_corr_at;
            }
            else
            {
                temp_corr_pilot = "No";
            }

            // Ramp-up label shows "Yes" or "No" from is_heatup_condition.
            if (profile_pilot.is_heatup_condition)
            {
                this.trampup_pilot_label.Text = "Yes";
            }
            else
            {
                this.trampup_pilot_label.Text = "No";
            }

            // The two strings built in locals above are assigned here, after the ramp-up label.
            this.bottomheat_pilot_label.Text = bot_heat_var_pilot;
            this.tempcorr_pilot_label.Text = temp_corr_pilot;


            //Oven\\
            if (profile_oven.is_preheat1)
            {
                // The oven column repeats the pilot logic field for field using profile_oven, so a
                // format change must be made in both blocks to keep the columns alike.
                this.preheat1_oven_temp_label.Text = profile_oven.preheat1_temp.ToString() + " °C";
            }
            else
            {
                this.preheat1_oven_temp_label.Text = "X";
            }
            if (profile_oven.is_preheat2)
            {
                this.preheat2_oven_temp_label.Text = profile_oven.preheat2_temp.ToString() + " °C";
            }
            else
            {
                this.preheat2_oven_temp_label.Text= "X";
            }
            if (profile_oven.is_preheat3)
            {
                this.preheat3_oven_temp_label.Text = profile_oven.preheat3_temp.ToString() + " °C";
            }
            else
            {
                this.preheat3_oven_temp_label.Text = "X";
            }
            // Oven reflow temperature, always written like the pilot one.
            this.reflow_oven_temp_label.Text = profile_oven.solder_temp.ToString() + "°C";
            if (profile_oven.is_preheat1)
            {
                // Oven stage times use the same stage flags as the oven temperatures.
                this.preheat1_oven_time_label.Text = profile_oven.preheat1_time.ToString() + " s";
            }
            else
            {
                this.preheat1_oven_time_label.Text = "X";
            }
            if (profile_oven.is_preheat2)
            {
                this.preheat2_oven_time_label.Text = profile_oven.preheat2_time.ToString() + " s";
            }
            else
            {
                this.preheat2_oven_time_label.Text = "X";
            }
            if (profile_oven.is_preheat3)
            {
                this.preheat3_oven_time_label.Text = profile_oven.preheat3_time.ToString() + " s";
            }
            else
            {
                this.preheat3_oven_time_label.Text = "X";
            }
            // Oven reflow time, always written.
            this.reflow_oven_time_label.Text = profile_oven.solder_time.ToString() + " s";

            // Oven hood flag mapped to ON or OFF.
            if (profile_oven.is_hood)
            {
                this.hood_oven_label.Text = "ON";
            }
            else
            {
                this.hood_oven_label.Text = "OFF";
            }
            // Oven door-open temperature, always written.
            this.dooropen_oven_label.Text = profile_oven.dooropen_temp.ToString() + " °C";

            string bot_heat_var_oven = "";
            // Same Follow or Set choice as the pilot column; e.g. set_follow false with
            // set_bot_temp 100 gives "Set 100 °C".
            if (profile_oven.set_follow)
            {
                bot_heat_var_oven = "Follow " + profile_oven.follow_temp + " °C";
            }
            else
            {
                bot_heat_var_oven = "Set " + profile_oven.set_bot_temp + " °C";
            }

            string temp_corr_oven = "";
            // "value at point" text or "No", as in the pilot column.
            if (profile_oven.is_temp_corr)
            {
                temp_corr_oven = profile_oven.temp_corr_value + " at " + profile_oven.temp_corr_at;
            }
            else
            {
                temp_corr_oven = "No";
            }

            // Oven ramp-up label, "Yes" or "No".
            if (profile_oven.is_heatup_condition)
            {
                this.trampup_oven_label.Text = "Yes";
            }
            else
            {
                this.trampup_oven_label.Text = "No";
            }

            // Oven bottom-heat and correction strings assigned together, as in the pilot block.
            this.bottomheat_oven_label.Text = bot_heat_var_oven;
            this.tempcorr_oven_label.Text = temp_corr_oven;

            // Before these lines, entries 19 to 28 hold label instances whose text was never set.
            // Swapping in the fields puts the filled labels into the grid. The index comes from
            // the array literal: 9 captions, 2 headers and 8 stage tables make 19 entries, so the
            // first setting label sits at 19. Adding or removing an earlier entry shifts every
            // index used here.
            children[19] = this.hood_pilot_label;
            children[20] = this.dooropen_pilot_label;
            children[21] = this.bottomheat_pilot_label;
            children[22] = this.tempcorr_pilot_label;
            children[23] = this.trampup_pilot_label;

            // Oven setting labels follow directly, 19 + 5 = 24 through 28, in the same order as
            // the pilot ones.
            children[24] = this.hood_oven_label;
            children[25] = this.dooropen_oven_label;
            children[26] = this.bottomheat_oven_label;
            children[27] = this.tempcorr_oven_label;
            children[28] = this.trampup_oven_label;

            // Built only after the writes above, so the array it receives already holds the labels
            // with text.
            this.value_table = new value_table(form, children);
            // Arguments go oven button first, then pilot button.
            this.button_table = new button_table(form, keep_oven_button, keep_pilot_button);
            // Container holds the buttons and the value grid; it must be built after both.
            this.container_table = new container_table(form, button_table, value_table);

            // Group box is built last because its constructor adds the finished container_table.
            this.Profile_groupbox = new Profile_groupbox(form, container_table);
        }
    }
    /// <summary>
    /// White group box at a fixed place and size that hosts one profile's container_table.
    /// </summary>
    class Profile_groupbox : GroupBox
    {
        Form form;
        public Profile_groupbox(Form form, container_table container_table)
        {
            this.form = form;

            // AnchorStyles.None leaves the box unanchored, so when the parent resizes it keeps its
            // relative position instead of sticking to an edge.
            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.BackColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(5, 4);
            this.Name = "groupBox1";
            // 410 by 220 pixels, placed 5 pixels from the left and 4 from the top of its parent.
            this.Size = new System.Drawing.Size(410, 220);
            this.TabIndex = 0;
            // The box itself is skipped by the Tab key; its child controls can still take focus.
            this.TabStop = false;
            this.Text = "Profile1";

            // The container is the one child added here; buttons and labels sit inside it.
            this.Controls.Add(container_table);
        }
    }

    /// <summary>
    /// Bold white "Pilot" header, children index 9, placed at x 148 above the pilot column.
    /// </summary>
    class Pilot_name_label:Label
    {
        Form form;
        public Pilot_name_label(Form form)
        {
            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            // Headers set an explicit bold font; the value labels set no font and take their
            // parent's.
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold | 0)), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(148, 3);
            this.Name = "Pilot_name_label";
            this.Size = new System.Drawing.Size(32, 13);
            this.TabIndex = 9;
            this.Text = "Pilot";
        }
    }
    /// <summary>
    /// Bold white "Oven" header, children index 10, placed at x 251 above the oven column.
    /// </summary>
    class Oven_name_label : Label
    {
        Form form;
        public Oven_name_label(Form form)
        {
            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold | 0)), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(251, 3);
            this.Name = "Oven_name_label";
            this.Size = new System.Drawing.Size(37, 13);
            this.TabIndex = 10;
            this.Text = "Oven";
        }
    }

    /// <summary>
    /// Temperature cell of the first pilot stage table, at (5,2) inside the table with TabIndex 0
    /// so it precedes the time label; it has no text until Profile_unit sets it.
    /// </summary>
    class preheat1_pilot_temp_label : Label
    {
        Form form;
        public preheat1_pilot_temp_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            // AutoSize lets the label grow to fit its text, so the 41 by 13 Size is only a
            // starting value.
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(5, 2);
            this.Name = "preheat1_pilot_temp_label";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 0;
        }
    }
    /// <summary>
    /// Same geometry as the stage 1 temperature label, used in the second pilot stage table.
    /// </summary>
    class preheat2_pilot_temp_label : Label
    {
        Form form;
        public preheat2_pilot_temp_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(5, 2);
            this.Name = "preheat2_pilot_temp_label";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 0;
        }
    }
    /// <summary>
    /// Same geometry again, for the third pilot stage table.
    /// </summary>
    class preheat3_pilot_temp_label : Label
    {
        Form form;
        public preheat3_pilot_temp_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(5, 2);
            this.Name = "preheat3_pilot_temp_label";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 0;
        }
    }

    /// <summary>
    /// Time cell at (55,0), to the right of the temperature cell, with TabIndex 1.
    /// </summary>
    class preheat1_pilot_time_label : Label
    {
        Form form;
        public preheat1_pilot_time_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(55, 0);
            this.Name = "label16";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 1;
        }
    }
    /// <summary>
    /// Time cell for the second pilot stage, same position as stage 1.
    /// </summary>
    class preheat2_pilot_time_label : Label
    {
        Form form;
        public preheat2_pilot_time_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(55, 0);
            this.Name = "preheat2_pilot_time_label";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 1;
        }
    }
    /// <summary>
    /// Time cell for the third pilot stage, same position.
    /// </summary>
    class preheat3_pilot_time_label : Label
    {
        Form form;
        public preheat3_pilot_time_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(55, 0);
            this.Name = "preheat3_pilot_time_label";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 1;
        }
    }

    /// <summary>
    /// Reflow temperature cell at (5,2), matching the preheat temperature cells in its table.
    /// </summary>
    class reflow_pilot_temp_label : Label
    {
        Form form;
        public reflow_pilot_temp_label(Form form)
        {
            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(5, 2);
            this.Name = "reflow_pilot_temp_label";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 0;
        }
    }

    /// <summary>
    /// Reflow time cell at (55,0), matching the preheat time cells.
    /// </summary>
    class reflow_pilot_time_label : Label
    {
        Form form;
        public reflow_pilot_time_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(55, 0);
            this.Name = "reflow_pilot_time";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 1;
        }
    }
    /// <summary>
    /// Oven reflow temperature cell at (5,2), TabIndex 0, like the pilot reflow one.
    /// </summary>
    class reflow_oven_temp_label : Label
    {
        Form form;
        public reflow_oven_temp_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(5, 2);
            this.Name = "label23";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 0;
        }
    }
    /// <summary>
    /// Oven reflow time cell at (58,2) with TabIndex 1, placed a little lower and further right
    /// than the other time cells.
    /// </summary>
    class reflow_oven_time_label : Label
    {
        Form form;
        public reflow_oven_time_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(58, 2);
            this.Name = "label27";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 1;
        }
    }
    /// <summary>
    /// First pilot setting label, children index 19. The setting labels step down in y: 98, 117,
    /// 136, 155, 176. Their TabIndex values 19 to 23 match their array indices.
    /// </summary>
    class hood_pilot_label : Label
    {
        Form form;
        public hood_pilot_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(143, 98);
            this.Name = "hood_pilot_label";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 19;
        }
    }
    /// <summary>
    /// Door-open temperature value at (143,117), TabIndex 20, children index 20.
    /// </summary>
    class dooropen_pilot_label : Label
    {
        Form form;
        public dooropen_pilot_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(143, 117);
            this.Name = "dooropen_pilot_label";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 20;
        }
    }
    /// <summary>
    /// Bottom-heat value at (143,136), TabIndex 21. Its text is the longest in the column, e.g.
    /// "Follow 30 °C", and AutoSize widens it to fit.
    /// </summary>
    class bottomheat_pilot_label : Label
    {
        Form form;
        public bottomheat_pilot_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(143, 136);
            this.Name = "bottomheat_pilot_label";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 21;
        }
    }
    /// <summary>
    /// Temperature-correction value at (143,155), TabIndex 22, children index 22.
    /// </summary>
    class tempcorr_pilot_label : Label
    {
        Form form;
        public tempcorr_pilot_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(143, 155);
            this.Name = "tempcorr_pilot_label";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 22;
        }
    }
    /// <summary>
    /// Ramp-up value at (143,176), TabIndex 23, the last pilot entry at children index 23.
    /// </summary>
    class trampup_pilot_label : Label
    {
        Form form;
        public trampup_pilot_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(143, 176);
            this.Name = "trampup_pilot_label";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 23;
        }
    }

    /// <summary>
    /// Oven stage 1 temperature cell, same geometry as the pilot one so both stage tables look
    /// alike.
    /// </summary>
    class preheat1_oven_temp_label : Label
    {
        Form form;
        public preheat1_oven_temp_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(5, 2);
            this.Name = "preheat1_oven_temp_label";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 0;
        }
    }
    /// <summary>
    /// Oven stage 2 temperature cell, same geometry.
    /// </summary>
    class preheat2_oven_temp_label : Label
    {
        Form form;
        public preheat2_oven_temp_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(5, 2);
            this.Name = "preheat2_oven_temp_label";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 0;
        }
    }
    /// <summary>
    /// Oven stage 3 temperature cell, same geometry.
    /// </summary>
    class preheat3_oven_temp_label : Label
    {
        Form form;
        public preheat3_oven_temp_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(5, 2);
            this.Name = "preheat3_oven_temp_label";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 0;
        }
    }

    /// <summary>
    /// Oven stage 1 time cell at (55,0), TabIndex 1, beside the temperature cell.
    /// </summary>
    class preheat1_oven_time_label : Label
    {
        Form form;
        public preheat1_oven_time_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(55, 0);
            this.Name = "label16";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 1;
        }
    }
    /// <summary>
    /// Oven stage 2 time cell, same position.
    /// </summary>
    class preheat2_oven_time_label : Label
    {
        Form form;
        public preheat2_oven_time_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(55, 0);
            this.Name = "preheat2_oven_time_label";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 1;
        }
    }
    /// <summary>
    /// Oven stage 3 time cell, same position.
    /// </summary>
    class preheat3_oven_time_label : Label
    {
        Form form;
        public preheat3_oven_time_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(55, 0);
            this.Name = "preheat3_oven_time_label";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 1;
        }
    }

    /// <summary>
    /// Oven hood value, children index 24. It has the same Location and TabIndex as
    /// hood_pilot_label.
    /// </summary>
    class hood_oven_label : Label
    {
        Form form;
        public hood_oven_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(143, 98);
            this.Name = "hood_oven_label";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 19;
        }
    }
    /// <summary>
    /// Oven door-open value at (143,117), children index 25.
    /// </summary>
    class dooropen_oven_label : Label
    {
        Form form;
        public dooropen_oven_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(143, 117);
            this.Name = "dooropen_oven_label";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 20;
        }
    }
    /// <summary>
    /// Oven bottom-heat value at (143,136), children index 26. Its text is "Follow" or "Set" with a
    /// temperature, as in the pilot column.
    /// </summary>
    class bottomheat_oven_label : Label
    {
        Form form;
        public bottomheat_oven_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(143, 136);
            this.Name = "bottomheat_oven_label";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 21;
        }
    }
    /// <summary>
    /// Oven temperature-correction value at (143,155), children index 27.
    /// </summary>
    class tempcorr_oven_label : Label
    {
        Form form;
        public tempcorr_oven_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(143, 155);
            this.Name = "tempcorr_oven_label";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 22;
        }
    }
    /// <summary>
    /// Oven ramp-up value at (143,176), children index 28, the final entry of the 29-element array.
    /// </summary>
    class trampup_oven_label : Label
    {
        Form form;
        public trampup_oven_label(Form form)
        {
            this.form = form;

            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | 0)));
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(143, 176);
            this.Name = "trampup_oven_label";
            this.Size = new System.Drawing.Size(41, 13);
            this.TabIndex = 23;
        }
    }
}
