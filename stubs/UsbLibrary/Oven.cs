// Stand-in: a plain simulated reflow oven, because the real device is not here. It answers the
// program's frames as the program's own parsers read them (ten program slots, status,
// temperatures, a run with its questions, the recorded samples, the UID) and heats and cools with
// a simple model in real seconds.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace UsbLibrary
{
    internal class Oven
    {
        /// <summary>
        /// One stored program, kept as the program writes it (#3sD / #3sJ) and read back by #3gK
        /// and #3gF.
        /// </summary>
        private class Slot
        {
            public int[] x = new int[10];          // control point times, s
            public int[] y10 = new int[10];        // control point temperatures, tenths of a degree
            public int bottom;                     // fixed bottom temperature (> 0) or follow offset (<= 0)
            public int corr_at = 235;
            public int corr_value;
            public bool corr_on;
            public int colour, size, layers_plus1 = 3, thickness = 1, type = 1, size2 = 2;
            public int sensor_raw = 1;             // as written: 0 = PCB sensor only measures
            public string name = "";
            public int mask = 7;                   // as written: bit 0 preheat1 .. bit 2 preheat3
            public bool hood = true;
            public int copper = 1;
            public bool heatup;
            public bool has_ref;
        }

        private const double Ambient = 25.0;
        private const double HeatRate = 4.0;      // degrees a second while heating
        private const double CoolRate = 5.0;      // degrees a second in the cool-down zone
        private const double IdleRate = 1.5;      // degrees a second while the oven stands
        private const double CoolEnd = 50.0;      // the cool-down zone ends below this

        private const int StRunning = 0x1, StDoorOpen = 0x4, StReflow = 0x8, StCooling = 0x800;
        private const int DoorOpenTime = 3;       // seconds the door stands open after a run
        private const int StSoldering = 0x800000, StRefSave = 0x1000000, StRefRun = 0x2000000;

        private readonly Action<string> send;
        private readonly object sync = new object();
        private readonly Slot[] slots = new Slot[10];
        private readonly int[] pid = new int[4];
        private readonly Timer timer;

        private bool running;          // a run is in progress (question 1, heating, holding, cooling)
        private int zone;              // 0 idle, 1..8 heat/hold preheat1..3 and reflow, 9 cool down
        private int run_slot;
        private int stage;             // 0..2 preheats, 3 reflow
        private int[] stage_temp = new int[4], stage_time = new int[4];
        private bool[] stage_on = new bool[4];
        private bool follow;
        private int bottom_value;
        private int mode_bit;
        private bool reference;
        private int elapsed, hold_left, peak, door_left;
        private int question;
        private double pcb = Ambient, top = Ambient, bot = Ambient;
        private readonly List<string> samples = new List<string>();
        private string result = "No run yet";

        public Oven(Action<string> send)
        {
            this.send = send;
            for (int i = 0; i < 9; i++)
                slots[i] = MakeSlot("Oven" + (i + 1), 120, 20, 150, 20, 180, 15 + i, 225 + 2 * i, 20, 7, 180);
            slots[9] = MakeSlot("DRY", 105, 1, 105, 1, 105, 1, 105, 600, 0, 50);
            timer = new Timer(Tick, null, 1000, 1000);
        }

        /// <summary>
        /// A plain program of the oven's own, laid out in control points as the program lays them.
        /// </summary>
        private static Slot MakeSlot(string name, int t1, int s1, int t2, int s2, int t3, int s3, int tr, int sr, int mask, int door)
        {
            Slot p = new Slot();
            p.name = name;
            p.mask = mask;
            int[] temps = { 80, t1, t1, t2, t2, t3, t3, tr, tr, door };
            int[] steps = { 0, 1, s1, 1, s2, 1, s3, 1, sr, 1 };
            int at = 0;
            for (int i = 0; i < 10; i++)
            {
                at += steps[i];
                p.x[i] = at;
                p.y10[i] = temps[i] * 10;
            }
            p.size = 2;
            return p;
        }

        /// <summary>
        /// Takes one whole request frame (without "\r\n") and answers it with one line. An empty
        /// or unknown frame is ignored. The checksum is not checked.
        /// </summary>
        public void Receive(string frame)
        {
            if (frame == null) return;
            string[] w = frame.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) return;
            string reply = null;
            string after = null;
            lock (sync)
            {
                switch (w[0])
                {
                    case "#ZGA": reply = "@3 A J SIM-4.0"; break;
                    case "#3gW":
                        if (w.Length > 1 && (w[1] == "1" || w[1] == "2" || w[1] == "3"))
                            reply = "@3 W " + w[1] + " " + (w[1] == "1" ? "53494D4F" : w[1] == "2" ? "56454E00" : "00000001");
                        break;
                    case "#3sY": reply = "@3 Y +"; break;
                    case "#3gS": reply = Status(); break;
                    case "#3gM":
                        reply = "@3 M " + Tenths(pcb) + " " + Tenths(top) + " " + Tenths(bot) + " "
                            + (zone == 2 || zone == 4 || zone == 6 || zone == 8 ? hold_left : 0).ToString("X4");
                        break;
                    case "#3gB":
                        if (w.Length > 1 && (w[1] == "0" || w[1] == "1"))
                            reply = "@3 B " + w[1] + (samples.Count > 0 ? " " + string.Join(" ", samples.ToArray()) : "");
                        break;
                    case "#3gT": reply = "@3 T " + result; break;
                    case "#3gK":
                    case "#3gF":
                        if (w.Length > 2) reply = ReadField(w[0][3], w[1], w[2]);
                        break;
                    case "#3sD":
                    case "#3sJ":
                        if (w.Length > 2) reply = WriteField(w[0][3], w, frame);
                        break;
                    case "#3sP":
                        int reg, val;
                        if (w.Length > 2 && int.TryParse(w[1], out reg) && reg >= 33 && reg <= 36
                            && int.TryParse(w[2], NumberStyles.HexNumber, null, out val))
                            pid[reg - 33] = val;
                        reply = "@3 P +";
                        break;
                    case "#3sC":
                        reply = (w.Length > 2 && w[2] == "1" && Start(w[1])) ? "@3 C +" : "@3 C -";
                        break;
                    case "#3sQ":
                        if (w.Length > 2) after = Answer(w[1], w[2]);
                        reply = "@3 Q +";
                        break;
                    case "#3sO":
                        if (running) Stop("stopped");
                        reply = "@3 O +";
                        break;
                }
            }
            if (reply != null) send(reply);
            if (after != null) send(after);
        }

        /// <summary>
        /// "@3 S status time program zone question qstate": the status bits in X8, the process time
        /// in X4, the slot (0-based, 9 is drying), the zone 0..9, the pending question and 0 for a
        /// question that waits for its answer.
        /// </summary>
        private string Status()
        {
            int st = 0;
            if (running)
            {
                st |= StRunning | mode_bit;
                if (zone == 7 || zone == 8) st |= StReflow;
                if (zone == 9) st |= StCooling;
            }
            if (door_left > 0) st |= StDoorOpen;
            return "@3 S " + st.ToString("X8") + " " + elapsed.ToString("X4") + " "
                + run_slot + " " + zone + " " + question + " 0";
        }

        private static string Tenths(double t)
        {
            return ((int)Math.Round(t * 10)).ToString("X4");
        }

        private static string Hex4(int v)
        {
            // A negative value goes as eight digits, which the program's plain hex parse reads back
            // as the same negative number.
            return v >= 0 ? v.ToString("X4") : v.ToString("X");
        }

        /// <summary>
        /// "@3 K|F slot field v1 v2": 0-9 the control points (X, Y*10), A-L a value in v1, M-Q a
        /// value in v2, as receive_program_forstart and aftersave_get read them.
        /// </summary>
        private string ReadField(char letter, string slot_text, string field)
        {
            int n;
            if (!int.TryParse(slot_text, out n) || n < 0 || n > 9 || field.Length != 1) return null;
            Slot p = slots[n];
            string head = "@3 " + letter + " " + n + " " + field + " ";
            char f = field[0];
            if (f >= '0' && f <= '9') return head + p.x[f - '0'].ToString("X4") + " " + p.y10[f - '0'].ToString("X4");
            switch (f)
            {
                case 'A': return head + (p.bottom & 0xFFFF).ToString("X4") + " 0000";
                case 'B': return head + Hex4(p.corr_at) + " 0000";
                case 'C': return head + Hex4(p.corr_value) + " 0000";
                case 'D': return head + (p.corr_on ? "0001" : "0000") + " 0000";
                case 'E': return head + Hex4(p.colour) + " 0000";
                case 'F': return head + Hex4(p.size) + " 0000";
                case 'G': return head + Hex4(p.layers_plus1) + " 0000";
                case 'H': return head + Hex4(p.thickness) + " 0000";
                case 'I': return head + Hex4(p.type) + " 0000";
                case 'J': return head + (p.sensor_raw == 0 ? "0001" : "0000") + " 0000";
                case 'K': return head + Hex4(p.size2) + " 0000";
                case 'L': return head + p.name + " 0000";
                // The preheat bits are read back the other way round: bit 2 preheat1 .. bit 0 preheat3.
                case 'M': return head + "0000 " + (((p.mask & 1) << 2) | (p.mask & 2) | ((p.mask & 4) >> 2)).ToString("X4");
                case 'N': return head + "0000 " + (p.hood ? "0001" : "0000");
                case 'O': return head + "0000 " + Hex4(p.copper);
                case 'P': return head + "0000 " + (p.heatup ? "0001" : "0000");
                case 'Q': return head + "0000 " + (p.has_ref ? "0001" : "0000");
            }
            return null;
        }

        /// <summary>
        /// "#3sD|#3sJ slot field values": 0-9 control points, A bottom/correction at/correction
        /// value/correction flag, B colour, C size, D layers+1, E thickness, F type, G sensor flag,
        /// H size, I name, J preheat bits, K hood, L copper count, M heat-up condition. A write
        /// with #3sD drops the slot's reference run.
        /// </summary>
        private string WriteField(char letter, string[] w, string frame)
        {
            int n;
            if (!int.TryParse(w[1], out n) || n < 0 || n > 9 || w[2].Length != 1) return null;
            Slot p = slots[n];
            char f = w[2][0];
            bool ok = true;
            try
            {
                if (f >= '0' && f <= '9')
                {
                    p.x[f - '0'] = Hex(w[3]);
                    p.y10[f - '0'] = Hex(w[4]);
                }
                else switch (f)
                {
                    case 'A':
                        p.bottom = (short)Hex(w[3]);
                        p.corr_at = Hex(w[4]);
                        p.corr_value = (short)Hex(w[5]);
                        p.corr_on = Hex(w[6]) == 1;
                        break;
                    case 'B': p.colour = Hex(w[3]); break;
                    case 'C': p.size = Hex(w[3]); break;
                    case 'D': p.layers_plus1 = Hex(w[3]); break;
                    case 'E': p.thickness = Hex(w[3]); break;
                    case 'F': p.type = Hex(w[3]); break;
                    case 'G': p.sensor_raw = Hex(w[3]); break;
                    case 'H': p.size2 = Hex(w[3]); break;
                    case 'I':
                        // The name is the rest of the line after "I ", sent as plain text.
                        int at = frame.IndexOf(' ', frame.IndexOf(' ', frame.IndexOf(' ') + 1) + 1);
                        p.name = at < 0 ? "" : frame.Substring(at + 1).Trim();
                        break;
                    case 'J': p.mask = int.Parse(w[3]) & 7; break;
                    case 'K': p.hood = w[3] == "1"; break;
                    case 'L': p.copper = Hex(w[3]); break;
                    case 'M': p.heatup = w[3] == "1"; break;
                    default: ok = false; break;
                }
            }
            catch (Exception) { ok = false; }   // a short or malformed line
            if (ok && letter == 'D') p.has_ref = false;
            return letter == 'D' ? "@3 D " + (ok ? "+ " : "- ") + n : "@3 J " + (ok ? "+" : "-");
        }

        private static int Hex(string s)
        {
            return int.Parse(s, NumberStyles.HexNumber);
        }

        /// <summary>
        /// "#3sC slot 1": takes the slot's zones, forgets the previous run's samples and asks
        /// question 1 (a reference run?).
        /// </summary>
        private bool Start(string slot_text)
        {
            int n;
            if (running || !int.TryParse(slot_text, out n) || n < 0 || n > 9) return false;
            Slot p = slots[n];
            for (int s = 0; s < 4; s++)
            {
                stage_temp[s] = p.y10[2 * s + 1] / 10;
                stage_time[s] = p.x[2 * s + 2] - p.x[2 * s + 1];
                stage_on[s] = s == 3 || (p.mask & (1 << s)) != 0;
            }
            follow = p.bottom <= 0;
            bottom_value = p.bottom;
            run_slot = n;
            running = true;
            zone = 0;
            elapsed = 0;
            hold_left = 0;
            door_left = 0;
            mode_bit = StSoldering;
            question = 1;
            samples.Clear();
            return true;
        }

        /// <summary>
        /// "#3sQ question answer" (1 yes, 2 no). Returns a line to send after the reply, if any.
        /// </summary>
        private string Answer(string q, string a)
        {
            if (question == 0 || q != question.ToString()) return null;
            int asked = question;
            question = 0;
            if (asked == 1 && running)
            {
                reference = a == "1";
                mode_bit = reference ? StRefSave : (slots[run_slot].has_ref ? StRefRun : StSoldering);
                peak = 0;
                Sample();
                stage = -1;
                NextStage();
            }
            else if (asked == 9 && a == "1")
            {
                return "@3 R " + run_slot;
            }
            return null;
        }

        private void NextStage()
        {
            stage++;
            while (stage < 3 && !stage_on[stage]) stage++;
            zone = stage <= 3 ? 2 * stage + 1 : 9;
        }

        private void Stop(string how)
        {
            result = "Program " + (run_slot + 1) + " " + how + " after " + elapsed + " s, PCB peak " + peak + " C";
            running = false;
            zone = 0;
            question = 0;
            elapsed = 0;
            hold_left = 0;
        }

        private void Sample()
        {
            int p = (int)Math.Round(pcb);
            if (p > peak) peak = p;
            samples.Add(elapsed + "," + p + "," + (int)Math.Round(top) + "," + (int)Math.Round(bot));
        }

        private static double Toward(double v, double target, double step)
        {
            if (v < target) return Math.Min(v + step, target);
            return Math.Max(v - step, target);
        }

        /// <summary>
        /// Once a second: moves the temperatures, counts the hold time and steps the zones.
        /// </summary>
        private void Tick(object state)
        {
            lock (sync)
            {
                if (!running || question == 1)
                {
                    // After a run the door stands open for a while, the time still counting.
                    if (door_left > 0 && --door_left > 0)
                        elapsed++;
                    else
                        elapsed = 0;
                    pcb = Toward(pcb, Ambient, IdleRate);
                    top = Toward(top, Ambient, IdleRate);
                    bot = Toward(bot, Ambient, IdleRate);
                    return;
                }
                elapsed++;
                if (zone == 9)
                {
                    pcb = Toward(pcb, Ambient, CoolRate);
                    top = Math.Max(Ambient, pcb - 3);
                    bot = Toward(bot, Ambient, CoolRate);
                    Sample();
                    if (pcb <= CoolEnd)
                    {
                        bool saved = reference;
                        int time = elapsed;
                        Stop("finished");
                        elapsed = time;
                        door_left = DoorOpenTime;
                        if (saved)
                        {
                            slots[run_slot].has_ref = true;
                            question = 9;
                        }
                    }
                    return;
                }
                int target = stage_temp[stage];
                if (zone % 2 == 1)
                {
                    pcb = Toward(pcb, target, HeatRate);
                    top = pcb + 8;
                    if (Math.Abs(pcb - target) < 0.5)
                    {
                        zone++;
                        hold_left = stage_time[stage];
                    }
                }
                else
                {
                    pcb = target;
                    top = pcb + 2;
                    hold_left--;
                    if (hold_left <= 0)
                    {
                        hold_left = 0;
                        NextStage();
                    }
                }
                bot = Toward(bot, follow ? Math.Max(Ambient, top + bottom_value) : bottom_value, HeatRate);
                Sample();
            }
        }
    }
}
