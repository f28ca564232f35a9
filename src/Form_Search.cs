using System.Windows.Forms;

using System.Net.Sockets;
using System.Drawing.Imaging;

namespace garveRix
{
    public partial class Form_Search : Form
    {
        /// <summary>
        /// Builds one profile for every combination of the seven loop indices: 2*3*8*5*17*6*5 =
        /// 122,400 entries. Entries are appended to PCB_process_list without clearing it, so each
        /// call adds another full set.
        /// </summary>
        public void fill_PCB_process_list()
        {
            for (int a = 0; a < 2; a++)
            {
                for (int b = 0; b < 3; b++)
                {
                    for (int e = 0; e < 8; e++)
                    {
                        for (int g = 0; g < 5; g++)
                        {
                            for (int i = 0; i < 17; i++)
                            {
                                for (int l = 0; l < 6; l++)
                                {
                                    for (int m = 0; m < 5; m++)
                                    {
                                        PCB_process p = new PCB_process();
                                        // Upper bounds are exclusive here too: temperatures fall
                                        // between 100 and 259, and times between 1 and 29.
                                        p.P1_temp = rnd.Next(100, 260);
                                        p.P2_temp = rnd.Next(100, 260);
                                        p.P3_temp = rnd.Next(100, 260);
                                        p.solder_temp = rnd.Next(100, 260);
                                        p.door_open_temp = rnd.Next(100, 190);
                                        p.P1_time = rnd.Next(1, 30);
                                        p.P2_time = rnd.Next(1, 30);
                                        p.P3_time = rnd.Next(1, 30);
                                        p.solder_time = rnd.Next(1, 30);
                                        // This is the value solder_temp keeps, between 230 and 259
                                        // inclusive.
                                        p.solder_temp = rnd.Next(230, 260);
                                        p.door_open_time = 1;

                                        // The outer loop index a selects the hood setting. It is
                                        // false on the first pass and true on the second.
                                        if (a == 0)
                                        {
                                            p.is_hood = false;
                                        }

                                        else
                                        {
                                            p.is_hood = true;
                                        }

                                        // Random.Next excludes its upper bound, so each draw is 1
                                        // to 10. A draw above 5 (6 to 10) switches the zone on,
                                        // giving each zone an even chance.
                                        int x1 = rnd.Next(1, 11);
                                        int x2 = rnd.Next(1, 11);
                                        int x3 = rnd.Next(1, 11);

                                        if (x1 > 5)
                                        {
                                            p.is_p1 = true;
                                        }

                                        else
                                        {
                                            p.is_p1 = false;
                                        }

                                        if (x2 > 5)
                                        {
                                            p.is_p2 = true;
                                        }

                                        else
                                        {
                                            p.is_p2 = false;
                                        }

                                        if (x3 > 5)
                                        {
                                            p.is_p3 = true;
                                        }

                                        else
                                        {
                                            p.is_p3 = false;
                                        }

                                        // Each loop index is stored directly as the attribute's
                                        // code, so every code starts at 0. For example, layers
                                        // runs from 0 to 16.
                                        p.thickness = l;
                                        p.copper_count = m;
                                        p.layers = i;
                                        p.type = b;
                                        p.colour = e;
                                        p.size = g;
                                        //name
                                        p.name = RandomString(9);

                                        PCB_process_list.Add(p);
                                    }
                                }
                            }

                        }
                    }
                }
            }
        }
    }
}
