using System;

namespace R8V11_Controller {
	/// <summary>
	/// Класс действия скрипта над реле.
	/// </summary>
	public class ScriptAction {
		private static string[] NAMES = new string[] { "Замкнуть", "Разомкнуть", "Инвертировать" };
		/// <summary>
		/// Тип действия: 0 - замкнуть, 1 - разомкнуть, 2 - инвертировать.
		/// </summary>
		public int Action {
			get;
			set;
		}
		/// <summary>
		/// Номер реле, начиная с 0.
		/// </summary>
		public int Relay {
			get;
			set;
		}
		/// <summary>
		/// Строковое представление действия, например "Замкнуть реле 3".
		/// </summary>
		public override string ToString() {
			return String.Format("{0} реле {1}", NAMES[Action], Relay + 1);
		}
	}
}
