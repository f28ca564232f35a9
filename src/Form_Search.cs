/*
 * Fills PCB_process_list with one randomly parameterised process record for every combination of
 * hood setting, type, colour, size, layer count, thickness and copper count. Seven nested loops
 * give 2×3×8×5×17×6×5 = 122,400 records per call. Each record stores its combination indices, so
 * the combination is fixed by the loops while the temperatures, times, step flags and name come
 * from rnd and RandomString.
 */
using System.Windows.Forms;


namespace garveRix
{
    public partial class Form_Search : Form
    {
        public void fill_PCB_process_list()
        {
            // copper_count varies fastest, so a record's list position is
            // ((((((hood_pass×3+type)×8+colour)×5+size)×17+layers)×6+thickness)×5+copper_count).
            // For example, the first record with hood_pass 1 and every other index 0 lands at
            // position 61,200, halfway through the 122,400.
            for (int hood_pass = 0; hood_pass < 2; hood_pass++)
            {
                for (int type = 0; type < 3; type++)
                {
                    for (int colour = 0; colour < 8; colour++)
                    {
                        for (int size = 0; size < 5; size++)
                        {
                            for (int layers = 0; layers < 17; layers++)
                            {
                                for (int thickness = 0; thickness < 6; thickness++)
                                {
                                    for (int copper_count = 0; copper_count < 5; copper_count++)
                                    {
                                        // A fresh object for each combination keeps every list
                                        // entry independent of the others.
                                        PCB_process p = new PCB_process();
                                        // These values are drawn separately for each record and do
                                        // not depend on the loop indices.
                                        p.P1_temp = rnd.Next(100, 260);
                                        p.P2_temp = rnd.Next(100, 260);
                                        p.P3_temp = rnd.Next(100, 260);
                                        p.solder_temp = rnd.Next(100, 260);
                                        p.door_open_temp = rnd.Next(100, 190);
                                        p.P1_time = rnd.Next(1, 30);
                                        p.P2_time = rnd.Next(1, 30);
                                        p.P3_time = rnd.Next(1, 30);
                                        p.solder_time = rnd.Next(1, 30);
                                        p.solder_temp = rnd.Next(230, 260);
                                        // Unlike the other times, the door-open time is the same
                                        // constant for every record.
                                        p.door_open_time = 1;

                                        // The outer loop index hood_pass selects the hood setting. It is
                                        // false on the first pass and true on the second.
                                        if (hood_pass == 0)
                                        {
                                            p.is_hood = false;
                                        }

                                        else
                                        {
                                            p.is_hood = true;
                                        }

                                        // Each of the three step flags gets its own independent
                                        // draw, so any mix of is_p1, is_p2 and is_p3 can occur.
                                        int p1_draw = rnd.Next(1, 11);
                                        int p2_draw = rnd.Next(1, 11);
                                        int p3_draw = rnd.Next(1, 11);

                                        if (p1_draw > 5)
                                        {
                                            p.is_p1 = true;
                                        }

                                        else
                                        {
                                            p.is_p1 = false;
                                        }

                                        if (p2_draw > 5)
                                        {
                                            p.is_p2 = true;
                                        }

                                        else
                                        {
                                            p.is_p2 = false;
                                        }

                                        if (p3_draw > 5)
                                        {
                                            p.is_p3 = true;
                                        }

                                        else
                                        {
                                            p.is_p3 = false;
                                        }

                                        // The zero-based loop indices are stored unchanged, so
                                        // layers holds 0 to 16 and colour holds 0 to 7.
                                        p.thickness = thickness;
                                        p.copper_count = copper_count;
                                        p.layers = layers;
                                        p.type = type;
                                        p.colour = colour;
                                        p.size = size;
                                        //name
                                        p.name = RandomString(9);

                                        // The list is never cleared in this method, so a second
                                        // call appends another 122,400 records after the first
                                        // set.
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
