using System;
using System.Windows.Forms;

namespace R8V11_Controller {
	/// <summary>
	/// Точка входа программы.
	/// </summary>
	static class Program {
		/// <summary>
		/// Главная точка входа: главное окно само открывает диалог начала работы.
		/// </summary>
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MF());
		}
	}
}
