using System;
using System.Windows.Forms;

namespace Project5
{
	internal static class Program
	{
		/// <summary>
		/// The auto-start entry starts the program with an argument; MyForm_Load then decides
		/// between the tray and closing.
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			bool flag = args.Length != 0;
			if (flag)
			{
				MyForm.startupset();
			}
			Application.Run(new MyForm());
		}
	}
}
