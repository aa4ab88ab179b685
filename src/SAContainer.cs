using System;

namespace R8V11_Controller {
	/// <summary>
	/// Класс обертка для хранения действия таймера и времени его срабатывания.
	/// </summary>
	public class SAContainer {
		/// <summary>
		/// Свойство действия таймера.
		/// </summary>
		public ScriptAction Action {
			get;
			set;
		}
		/// <summary>
		/// Свойство времени срабатывания таймера.
		/// </summary>
		public string Time {
			// Stored as given; it is not parsed or checked.
			get;
			set;
		}
		/// <summary>
		/// Конструктор создает объект таймера с заданными параметрами.
		/// </summary>
		/// <param name="sa">Действие таймера.</param>
		/// <param name="time">Время срабатывания.</param>
		public SAContainer(ScriptAction sa, string time) {
			Action = sa;
			Time = time;
		}
		/// <summary>
		/// Переопределенный метод вывода объекта таймера в строковом представлении.
		/// </summary>
		/// <returns>Строка с описанием таймера.</returns>
		public override string ToString() {
			// Display text, e.g. "<action> - 14:30", with the action's own ToString first.
			return String.Format("{0} - {1}", Action, Time);
		}
	}
}
