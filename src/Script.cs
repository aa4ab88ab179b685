using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace R8V11_Controller {
	/// <summary>
	/// Класс скрипта: таймер с одним действием или сцена со списком действий над реле.
	/// </summary>
	public class Script {
		/// <summary>
		/// Счетчик номеров для названий новых сцен.
		/// </summary>
		public static int SCOUNTER = 1;
		/// <summary>
		/// Счетчик номеров для названий новых таймеров.
		/// </summary>
		public static int TCOUNTER = 1;
		/// <summary>
		/// Таймер опроса скриптов по времени.
		/// </summary>
		public static Timer ScriptQuery = new Timer();

		private List<ScriptAction> actions = new List<ScriptAction>();

		/// <summary>
		/// Название скрипта.
		/// </summary>
		public string Name {
			get;
			set;
		}
		/// <summary>
		/// Номер реле запуска сцены, начиная с 0.
		/// </summary>
		public int SceneRelay {
			get;
			set;
		}
		/// <summary>
		/// Уникальный идентификатор скрипта.
		/// </summary>
		public Guid ID {
			get;
			set;
		}
		/// <summary>
		/// Признак таймера.
		/// </summary>
		public bool IsTimer {
			get;
			set;
		}
		/// <summary>
		/// Время последнего срабатывания таймера. DateTime.MaxValue - еще не срабатывал.
		/// </summary>
		public DateTime Fired {
			get;
			set;
		}
		/// <summary>
		/// Время срабатывания таймера.
		/// </summary>
		public DateTime ActionTimer {
			get;
			set;
		}
		/// <summary>
		/// Признак отсутствия действий.
		/// </summary>
		public bool IsNoActions {
			get { return actions.Count == 0; }
		}
		/// <summary>
		/// Создает пустой скрипт.
		/// </summary>
		public Script() {
			ID = Guid.NewGuid();
			Fired = DateTime.MaxValue;
		}
		/// <summary>
		/// Создает сцену без действий.
		/// </summary>
		/// <param name="name">Название сцены.</param>
		/// <param name="relay">Номер реле запуска, начиная с 1.</param>
		public Script(string name, int relay) : this() {
			Name = name;
			SceneRelay = relay - 1;
		}
		/// <summary>
		/// Создает таймер с одним действием.
		/// </summary>
		/// <param name="name">Название таймера.</param>
		/// <param name="action">Тип действия.</param>
		/// <param name="relay">Номер реле, начиная с 0.</param>
		/// <param name="time">Время срабатывания.</param>
		public Script(string name, int action, int relay, DateTime time) : this() {
			Name = name;
			IsTimer = true;
			ActionTimer = time;
			AddAction(new ScriptAction { Action = action, Relay = relay });
		}
		/// <summary>
		/// Возвращает список действий скрипта.
		/// </summary>
		public List<ScriptAction> GetActionList() {
			return actions;
		}
		/// <summary>
		/// Добавляет действие в конец списка.
		/// </summary>
		public void AddAction(ScriptAction action) {
			actions.Add(action);
		}
		/// <summary>
		/// Вставляет действие в заданную позицию списка.
		/// </summary>
		public void AddAction(ScriptAction action, int index) {
			actions.Insert(index, action);
		}
		/// <summary>
		/// Удаляет действие по номеру.
		/// </summary>
		public void RemoveAction(int index) {
			actions.RemoveAt(index);
		}
		/// <summary>
		/// Удаляет заданное действие.
		/// </summary>
		public void RemoveAction(ScriptAction action) {
			actions.Remove(action);
		}
		/// <summary>
		/// Строковое представление скрипта: название, для таймера - и время срабатывания.
		/// </summary>
		public override string ToString() {
			if (IsTimer) {
				return String.Format("{0} - {1:HH:mm}", Name, ActionTimer);
			}
			return Name;
		}
	}
}
