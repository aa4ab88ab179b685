using System.Windows.Forms;

namespace R8V11_Controller {
	/// <summary>
	/// Статический класс, содержащий константы и методы лицензионных ограничений.
	/// </summary>
	public static class SY {
		/// <summary>
		/// Код сообщения - ограничение.
		/// </summary>
		public const int MESSAGE_COMMON_TRIAL = 0;
		/// <summary>
		/// Код сообщения - ограничение.
		/// </summary>
		public const int MESSAGE_TIMERS_TRIAL = 1;
		/// <summary>
		/// Код сообщения - ограничение.
		/// </summary>
		public const int MESSAGE_SCENES_TRIAL = 2;
		/// <summary>
		/// Код сообщения - ограничение.
		/// </summary>
		public const int MESSAGE_SCENEA_TRIAL = 3;
		/// <summary>
		/// Код сообщения - ограничение.
		/// </summary>
		public const int MESSAGE_LOADED_TRIAL = 4;
		/// <summary>
		/// Ограничение - максимальное количество таймеров.
		/// </summary>
		public const int MAX_TIMERS = 16;
		/// <summary>
		/// Ограничение - максимальное количество сцен.
		/// </summary>
		public const int MAX_SCENES = 2;
		/// <summary>
		/// Ограничение - максимальное количество действий в сцене.
		/// </summary>
		public const int MAX_SCENE_ACTIONS = 8;
		/// <summary>
		/// Возвращает количество таймеров.
		/// </summary>
		public static int GetTimersCount() {
			// Scripts with IsTimer set count here and all others count as scenes, so the two
			// counts always add up to the total in MF.Scripts.
			int count = 0;
			foreach (Script s in MF.Scripts) {
				if (s.IsTimer) {
					count++;
				}
			}
			return count;
		}
		/// <summary>
		/// Возвращает количество сцен.
		/// </summary>
		public static int GetScenesCount() {
			int count = 0;
			foreach (Script s in MF.Scripts) {
				if (!s.IsTimer) {
					count++;
				}
			}
			return count;
		}
		/// <summary>
		/// Возвращает количество действий для заданной сцены.
		/// </summary>
		/// <param name="iscript">Сцена.</param>
		public static int GetSceneActionsCount(Script iscript) {
			// An empty scene gives 0 and a null script throws. AddScene refuses a new action once
			// this reaches MAX_SCENE_ACTIONS, so a scene holds at most 8.
			int count = 0;
			foreach (ScriptAction sa in iscript.GetActionList()) {
				count++;
			}
			return count;
		}
		/// <summary>
		/// Метод отображения ограничительных диалоговых окон.
		/// </summary>
		/// <param name="type">Тип диалогового окна.</param>
		public static void DisplayMessage(int type) {
			// Each code shows its own warning with only an OK button; a code outside 0 to 4 shows
			// nothing.
			if(type == MESSAGE_COMMON_TRIAL) {
				MessageBox.Show("Ограничения ознакомительной версии не позволяют выполнить данное действие!", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			} else if(type == MESSAGE_TIMERS_TRIAL) {
				MessageBox.Show("Ограничения ознакомительной версии не позволяют добавлять больше таймеров!", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			} else if(type == MESSAGE_SCENES_TRIAL) {
				MessageBox.Show("Ограничения ознакомительной версии не позволяют добавлять больше сцен!", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			} else if (type == MESSAGE_SCENEA_TRIAL) {
				MessageBox.Show("Ограничения ознакомительной версии не позволяют добавлять больше действий!", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			} else if (type == MESSAGE_LOADED_TRIAL) {
				MessageBox.Show("Файл скриптов содержал больше элементов, чем допустимо ознакомительной версией программы!\n Не все элементы были загружены.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
