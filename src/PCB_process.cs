/*
 * Holds one PCB process profile as public fields with no logic: board attributes, the P1–P3
 * temperature and time pairs, and the solder and door-open values.
 */
namespace garveRix
{
	class PCB_process
	{
		#region Variables
		public bool is_hood;
		public int type;
		public int colour;
		public int size;
		public int layers;
		public int thickness;
		public int copper_count;
		public int P1_temp;
		public int P1_time;
		public int P2_temp;
		public int P2_time;
		public int P3_temp;
		public int P3_time;
		public int solder_temp;
		public int solder_time;
		public int door_open_time;
		public int door_open_temp;
		public string name;
		/// <summary>
		/// These flags sit next to the P1–P3 values, but nothing in this class links them to those
		/// values or checks them.
		/// </summary>
		public bool is_p1;
		public bool is_p2;
		public bool is_p3;
		#endregion
	}
}
