using System;
using System.Windows.Forms;

namespace garveRix
{
	public partial class Form_Search : Form
	{
		#region Variables

		//paths specific variables
		public static string app_path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Eurocircuits\";
		#endregion
	}
}
