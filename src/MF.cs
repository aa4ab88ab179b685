/*
 * Drives an eight-relay unit over a serial port, or emulates it, and mirrors its state in the
 * picture boxes laid out by the designer part of this form. On first show, StartCycle runs the
 * start dialog, opens the port, checks the device with a status query and then calls InitWork,
 * which starts QueryTimer (hardware mode only) and the script timer. Each poll feeds
 * SetupVisualElement, which stores relay state in the static Channels and DownRelays arrays; a
 * rising edge on DownRelays runs scene scripts. Button presses and timer scripts send frames
 * through HardwareRelayAction. All port use is serialized on comportlock, and the static Scripts
 * list is persisted to scripts.dat as XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using R8V11_Controller.Properties;
using System.IO;
using System.Xml;

namespace R8V11_Controller {
  public partial class MF : Form {
    #region Конструктор
    public MF() {
      // Must run first, because every later step touches controls created here.
      InitializeComponent();
      Instance = this;

      // The panel and the log and stop menu items stay hidden or disabled until InitWork enables
      // them after a successful start.
      panel_container.Visible = false;
      логСообщенийToolStripMenuItem.Enabled = false;
      завершитьРаботуToolStripMenuItem.Enabled = false;

      // Takes eight characters from index 7 of the version resource, then keeps only the part
      // before the first carriage return. If the resource is shorter, or those eight characters
      // hold no '\r', IndexOf gives -1 and Substring throws, so construction fails.
      string version = Resources.version.Substring(7, 8);

      version = version.Substring(0, version.IndexOf('\r'));
      // Version parses dotted numeric text with two to four parts; any other text throws here.
      Version = new Version(version);

      Text = string.Format("Визуализатор управления блоком реле Garneto R8V11 v{0}", Version);

      Common.WriteLog("", string.Format("R8V11 Controller v{0}", Version), false);

      // Each array has eight slots, indexed 0..7 by relay number. These are the same numbers held
      // as strings in the Tag of every relay control.
      Emulation = false;
      Jumpers = new int[8];
      Channels = new int[8];
      DownRelays = new int[8];

      // These four static objects are created here. Building a second form would replace them for
      // every user of the statics.
      Log = new Log();
      Port = new PortManager();
      QueryTimer = new Timer();
      Settings = new Settings();

      // Settings must exist before this line, because the poll interval comes from it.
      QueryTimer.Interval = Settings.QueryTime;
      QueryTimer.Tick += QueryTimer_Tick;

      // Loads the script list before either timer can start, so the first tick already sees the
      // saved scripts.
      LoadScripts();

      // Ticks every 50 ms once InitWork starts it. Each tick rescans all timer scripts.
      Script.ScriptQuery.Interval = 50;
      Script.ScriptQuery.Tick += ScriptQuery_Tick;
    }
    #endregion

    #region Поля и свойства
    /// <summary>
    /// True when the user chose emulation. In that mode no frames are sent, and the upper lamps are
    /// driven directly.
    /// </summary>
    public static bool Emulation { get; set; }
    /// <summary>
    /// Per-relay jumper mode: 0 means momentary (press closes, release opens), 1 means the button
    /// inverts the relay.
    /// </summary>
    public static int[] Jumpers { get; set; }
    /// <summary>
    /// Upper-lamp state per relay, written by SetupVisualElement. HardwareRelayAction reads it to
    /// skip a close command for a relay that is already on.
    /// </summary>
    public static int[] Channels { get; set; }
    /// <summary>
    /// Lower-lamp state per relay from the STATE poll. It is kept so a 0 to non-zero change can be
    /// detected.
    /// </summary>
    public static int[] DownRelays { get; set; }
    /// <summary>
    /// Device address; only its seven-digit binary form is placed into each frame. It is set only
    /// after a start succeeds.
    /// </summary>
    public static int Address { get; set; }
    public static Version Version { get; set; }
    public Timer QueryTimer { get; set; }
    #endregion

    #region Методы
    /// <summary>
    /// Обработка опроса сценариев по времени.
    /// </summary>
    private void ScriptQuery_Tick(object sender, EventArgs e) {
      // Exceptions are logged and swallowed so the timer keeps ticking.
      try {
        // The same lock SaveScripts holds while writing, so the list is not saved while it is
        // being scanned. Serial work below also takes comportlock inside this lock.
        lock ( ScriptsLock ) {
          foreach ( Script scr in Scripts ) {
            // A script fires only if its stamp is not already today at or before the current
            // minute, and the clock is inside its window. Example: ActionTimer 08:30 with
            // Settings.TimerTime 5 matches from 08:30 to 08:35, but only the first matching tick
            // runs it.
            if ( scr.IsTimer && !IsFired(scr.Fired) && CheckDate(scr.ActionTimer) ) {
              // Stamping before acting makes the next tick, 50 ms later, see IsFired true, so one
              // window gives one run.
              scr.Fired = DateTime.Now;
              if ( !scr.IsNoActions ) {
                // Only the first action of a timer script is executed; any further actions are
                // ignored here.
                ScriptAction action = scr.GetActionList()[0];

                // Action codes: 0 sets the relay (open frame), 1 clears it (close frame), 2
                // inverts it. The message shows Relay + 1, so the user sees relays 1..8.
                HardwareRelayAction(action.Action, action.Relay.ToString());
                if ( action.Action == 0 ) {
                  string message = string.Format("ТАЙМЕР({1}): Замыкание реле {0}", action.Relay + 1, DateTime.Now.ToLongTimeString());

                  Log.AddMessage(message);
                  Common.WriteLog("MF.cs:ScriptQuery_Tick()", message);
                }
                else if ( action.Action == 1 ) {
                  string message = string.Format("ТАЙМЕР({1}): Размыкание реле {0}", action.Relay + 1, DateTime.Now.ToLongTimeString());

                  Log.AddMessage(message);
                  Common.WriteLog("MF.cs:ScriptQuery_Tick()", message);
                }
                else if ( action.Action == 2 ) {
                  string message = string.Format("ТАЙМЕР({1}): Инверсирование реле {0}", action.Relay + 1, DateTime.Now.ToLongTimeString());

                  Log.AddMessage(message);
                  Common.WriteLog("MF.cs:ScriptQuery_Tick()", message);
                }
              }
            }
          }
        }
      } catch ( Exception ex ) {
        // The exception is logged, and any scripts after the failing one wait for the next tick.
        Common.WriteLog(ex, "MF.cs:ScriptQuery_Tick()", "General fault");
      }
    }

    /// <summary>
    /// Проверка события, что таймер уже выполнен (сегодня).
    /// </summary>
    /// <param name="fire">Значение таймера</param>
    /// <returns>Значение проверки</returns>
    public bool IsFired(DateTime fire) {
      // Only a stamp from today counts. After the date, only hour and minute decide. Example:
      // Fired today at 08:00 and now 09:00 gives true; Fired yesterday, at any time, gives false,
      // so the timer may run again today.
      if ( fire.Date == DateTime.Now.Date )
        if ( fire.Hour >= DateTime.Now.Hour )
          if ( fire.Hour == DateTime.Now.Hour ) {
            // Same hour: a stamp with a later minute than now is treated as not fired. Example:
            // fired 10:40 and now 10:35 gives false; fired 10:20 and now 10:35 gives true.
            if ( fire.Minute > DateTime.Now.Minute )
              return false;
            return true;
          }
          else
            return false;
        else
          return true;

      // A stamp from any earlier day always allows the timer to run again.
      return false;
    }

    /// <summary>
    /// Проверка события таймера по текущей дате.
    /// </summary>
    /// <param name="timer">Значение таймера</param>
    /// <returns>Значение проверки</returns>
    public bool CheckDate(DateTime timer) {
      // Only hour and minute are compared; the date part of ActionTimer is ignored, so timer
      // scripts recur daily.
      int hourTimer = timer.Hour;
      int minuteTimer = timer.Minute;
      int hourNow = DateTime.Now.Hour;
      int minuteNow = DateTime.Now.Minute;

      // This exact-minute case is also covered by the window test below.
      if ( hourTimer == hourNow && minuteTimer == minuteNow )
        return true;
      else if ( hourTimer == hourNow ) {
        // The window [minuteTimer, minuteTimer + TimerTime] does not cross the hour. Example:
        // timer 08:58 with TimerTime 5 matches only 08:58 and 08:59, because at 09:00 the hours
        // differ.
        if ( minuteNow >= minuteTimer && minuteNow <= minuteTimer + Settings.TimerTime )
          return true;
        else
          return false;
      }

      return false;
    }

    /// <summary>
    /// Получение списка обычных сценариев для реле.
    /// </summary>
    /// <param name="relay">Номер реле</param>
    /// <returns>Значение списка</returns>
    public List<Script> GetRelayScene(int relay) {
      // Returns the non-timer scripts bound to one relay. Returns an empty list when none match,
      // and null after an exception.
      try {
        List<Script> list = new List<Script>();

        // Enumerates Scripts without taking ScriptsLock.
        foreach ( Script scr in Scripts )
          if ( !scr.IsTimer && scr.SceneRelay == relay )
            list.Add(scr);

        return list;
      } catch ( Exception ex ) {
        Common.WriteLog(ex, "MF.cs:GetRelayScene()", "General fault");
        return null;
      }
    }

    /// <summary>
    /// Запуск сценариев, привязанных к состоянию реле.
    /// </summary>
    /// <param name="script">Сценарий</param>
    /// <param name="button">Способ запуска</param>
    /// <returns>Значение проверки</returns>
    public bool RunSceneScript(Script script, bool button) {
      // Wraps a single script so both overloads share one execution path.
      List<Script> scrs = new List<Script>();

      scrs.Add(script);
      return RunSceneScript(scrs, button);
    }

    /// <summary>
    /// Runs every action of each non-timer script in list order; timer scripts in the list are
    /// skipped. A null list throws inside the try, so the result is false.
    /// </summary>
    public bool RunSceneScript(List<Script> scrs, bool button) {
      try {
        bool fired = false;

        foreach ( Script scr in scrs ) {
          if ( !scr.IsTimer ) {
            foreach ( ScriptAction action in scr.GetActionList() ) {
              HardwareRelayAction(action.Action, action.Relay.ToString());

              string log = "";

              // Set once any action is attempted, whatever HardwareRelayAction returned. It is
              // false only when no scene action ran.
              fired = true;

              if ( action.Action == 0 ) {
                // The button flag changes only the log text: by button press or by poll.
                log = string.Format("СЦЕНА: Замыкание реле {0} по {1}", action.Relay + 1,
                  button ? "кнопке" : "опросу");
                Log.AddMessage(log);
                Common.WriteLog("MF.cs:RunSceneScript()", log);
              }
              else if ( action.Action == 1 ) {
                log = string.Format("СЦЕНА: Размыкание реле {0} по {1}", action.Relay + 1,
                  button ? "кнопке" : "опросу");
                Log.AddMessage(log);
                Common.WriteLog("MF.cs:RunSceneScript()", log);
              }
              else if ( action.Action == 2 ) {
                log = string.Format("СЦЕНА: Инверсирование реле {0} по {1}", action.Relay + 1,
                  button ? "кнопке" : "опросу");
                Log.AddMessage(log);
                Common.WriteLog("MF.cs:RunSceneScript()", log);
              }
            }
          }
        }

        return fired;
      } catch ( Exception ex ) {
        Common.WriteLog(ex, "MF.cs:RunSceneScript()", "General fault");
        // An exception aborts the remaining actions and scripts.
        return false;
      }
    }

    /// <summary>
    /// Загрузка данных о скриптах из файла.
    /// </summary>
    public void LoadScripts() {
      XmlReaderSettings settings = new XmlReaderSettings();

      // Fragment conformance and ignored whitespace and comments leave only element nodes for the
      // loop below to handle.
      settings.ConformanceLevel = ConformanceLevel.Fragment;
      settings.IgnoreWhitespace = true;
      settings.IgnoreComments = true;
      // Closing the reader also closes the underlying file stream.
      settings.CloseInput = true;

      // A missing file is created by saving the current list. Nothing is read in that case.
      if ( !File.Exists(Application.StartupPath + "\\scripts.dat") ) {
        SaveScripts();
        return;
      }

      // Expected layout: a SCRIPTS root holding empty S elements, each followed by its empty SA
      // elements as siblings. SaveScripts writes exactly this. The list is appended to and never
      // cleared here, and ScriptsLock is not taken.
      XmlReader xr = XmlReader.Create(Application.StartupPath + "\\scripts.dat", settings);

      try {
        bool warn = false;
        Script scr = null;
        ScriptAction action = null;

        // The outer loop only finds the first start element (the root); the inner loop then
        // consumes the rest of the file.
        while ( xr.Read() ) {
          if ( xr.IsStartElement() ) {
            bool isScr = false;

            while ( xr.Read() ) {
              if ( xr.IsEmptyElement ) {
                if ( xr.HasAttributes ) {
                  if ( xr.Name == "S" || xr.Name == "SA" ) {
                    // A new S first flushes the previous script into Scripts. The flush happens
                    // only while SY.GetTimersCount() is below 16 for timer scripts, or
                    // SY.GetScenesCount() is below 2 for scenes; otherwise the script is dropped
                    // and a warning is queued.
                    if ( xr.Name == "S" ) {
                      if ( scr != null )
                        if ( (scr.IsTimer && SY.GetTimersCount() < 16) || (!scr.IsTimer && SY.GetScenesCount() < 2) )
                          Scripts.Add(scr);
                        else
                          warn = true;

                      scr = new Script();
                      isScr = true;
                    }
                    else {
                      // An SA attaches to the most recent S. An SA before any S leaves scr null,
                      // so AddAction throws and the exception leaves LoadScripts.
                      action = new ScriptAction();
                      isScr = false;
                    }

                    while ( xr.MoveToNextAttribute() ) {
                      if ( isScr ) {
                        if ( xr.Name == "Name" )
                          scr.Name = xr.Value;
                        if ( xr.Name == "SceneRelay" )
                          scr.SceneRelay = Convert.ToInt32(xr.Value);
                        // GuidConverter parses the text form written by Guid.ToString in
                        // SaveScripts.
                        if ( xr.Name == "ID" ) {
                          GuidConverter conv = new GuidConverter();

                          scr.ID = (Guid)conv.ConvertFrom(xr.Value);
                        }
                        // Convert.ToBoolean accepts the True and False strings that bool.ToString
                        // writes.
                        if ( xr.Name == "IsTimer" )
                          scr.IsTimer = Convert.ToBoolean(xr.Value);
                        // The stored value is Ticks. Its top bits are zero, so FromBinary restores
                        // the same clock time with Unspecified kind.
                        if ( xr.Name == "Fired" )
                          scr.Fired = DateTime.FromBinary(Convert.ToInt64(xr.Value));
                        if ( xr.Name == "ActionTimer" )
                          scr.ActionTimer = DateTime.FromBinary(Convert.ToInt64(xr.Value));
                      }
                      else {
                        if ( xr.Name == "Action" )
                          action.Action = Convert.ToInt32(xr.Value);
                        if ( xr.Name == "Relay" )
                          action.Relay = Convert.ToInt32(xr.Value);
                      }
                    }

                    if ( !isScr )
                      scr.AddAction(action);
                  }
                }
              }
              else {
                // The last S has no following S to flush it. It is added here, under the same
                // trial check, when the reader reaches the SCRIPTS end tag, a non-empty node.
                if ( xr.Name == "SCRIPTS" && scr != null )
                  if ( (scr.IsTimer && SY.GetTimersCount() < 16) || (!scr.IsTimer && SY.GetScenesCount() < 2) )
                    Scripts.Add(scr);
                  else
                    warn = true;
              }
            }
          }
        }

        xr.Close();

        // Dropped scripts are reported once, after the whole file has been read.
        if ( warn )
          SY.DisplayMessage(4);
      } finally {
        if ( xr != null )
          xr.Dispose();
      }
    }

    /// <summary>
    /// Сохранение данных о скриптах в файл.
    /// </summary>
    public void SaveScripts() {
      XmlWriterSettings settings = new XmlWriterSettings();

      settings.Indent = true;
      settings.CloseOutput = true;

      // Overwrites scripts.dat completely on each save.
      XmlWriter xw = XmlWriter.Create(Application.StartupPath + "\\scripts.dat", settings);

      try {
        if ( xw == null )
          return;

        xw.WriteStartElement("SCRIPTS");

        lock ( ScriptsLock ) {
          foreach ( Script scr in Scripts ) {
            // Each S is closed before its actions are written, so actions are siblings that follow
            // it. LoadScripts relies on this order.
            xw.WriteStartElement("S");
            xw.WriteAttributeString("Name", scr.Name);
            xw.WriteAttributeString("SceneRelay", scr.SceneRelay.ToString());
            xw.WriteAttributeString("IsTimer", scr.IsTimer.ToString());
            xw.WriteAttributeString("ID", scr.ID.ToString());
            // Ticks are written here and read back through DateTime.FromBinary in LoadScripts.
            xw.WriteAttributeString("Fired", scr.Fired.Ticks.ToString());
            xw.WriteAttributeString("ActionTimer", scr.ActionTimer.Ticks.ToString());
            xw.WriteEndElement();

            if ( scr.GetActionList().Count > 0 )
              foreach ( ScriptAction action in scr.GetActionList() ) {
                xw.WriteStartElement("SA");
                xw.WriteAttributeString("Relay", action.Relay.ToString());
                xw.WriteAttributeString("Action", action.Action.ToString());
                xw.WriteEndElement();
              }
          }
        }

        xw.WriteEndElement();
        xw.Flush();
        xw.Close();
      } finally {
        if ( xw != null )
          xw.Dispose();
      }
    }

    /// <summary>
    /// Таймер запроса состояния реле.
    /// </summary>
    private void QueryTimer_Tick(object sender, EventArgs e) {
      // QueryTimer is a Windows Forms timer, so this runs on the UI thread and blocks it during
      // each receive. Two queries go out per tick, and both hold comportlock throughout.
      if ( !Emulation )
        lock ( comportlock ) {

          #region OUT_CH
          // Frame: a leading 1, the seven-digit binary address, then an eight-bit command, 16
          // characters in all. Example: address part 0000101 gives 1000010100000011, which is
          // bytes 0x85 and 0x03.
          string raw = string.Format("1{0}00000011", Common.DecimalToBase(Address, 2, 7));
          byte[] buffer = new byte[2];

          buffer[0] = Convert.ToByte(raw.Substring(0, 8), 2);
          buffer[1] = Convert.ToByte(raw.Substring(8, 8), 2);

          // Clearing first stops leftover bytes from an earlier exchange being read as this reply.
          Port.ClearRcvBuffer();

          if ( Port.Send(buffer) ) {
            Common.WriteLog("MF.cs:QueryTimer_Tick()", string.Format("Sent query OUT_CH: {0}", raw));

            string reply = Port.Receive(4);

            Common.WriteLog("MF.cs:QueryTimer_Tick()", string.Format("Received: {0}", reply));

            // Positions 9, 14 and 15 must be 1 for the reply to be accepted. Indexes up to 31 are
            // read, so a non-empty reply is expected to hold 32 characters.
            if ( reply.Length > 0 && reply[9] == '1' && reply[14] == '1' && reply[15] == '1' ) {
              // Positions 20-23 carry relays 7..4 and 28-31 carry relays 3..0. This matches the
              // bit placement of the channel mask in GetOpenInfo.
              SetupVisualElement(T_UPLAMP, reply[20] == '0' ? 0 : 1, 7);
              SetupVisualElement(T_UPLAMP, reply[21] == '0' ? 0 : 1, 6);
              SetupVisualElement(T_UPLAMP, reply[22] == '0' ? 0 : 1, 5);
              SetupVisualElement(T_UPLAMP, reply[23] == '0' ? 0 : 1, 4);
              SetupVisualElement(T_UPLAMP, reply[28] == '0' ? 0 : 1, 3);
              SetupVisualElement(T_UPLAMP, reply[29] == '0' ? 0 : 1, 2);
              SetupVisualElement(T_UPLAMP, reply[30] == '0' ? 0 : 1, 1);
              SetupVisualElement(T_UPLAMP, reply[31] == '0' ? 0 : 1, 0);
            }
          }
          #endregion

          #region STATE
          // Same frame layout with the STATE command; the buffer is reused.
          raw = string.Format("1{0}00000100", Common.DecimalToBase(Address, 2, 7));

          buffer[0] = Convert.ToByte(raw.Substring(0, 8), 2);
          buffer[1] = Convert.ToByte(raw.Substring(8, 8), 2);

          Port.ClearRcvBuffer();

          if ( Port.Send(buffer) ) {
            Common.WriteLog("MF.cs:QueryTimer_Tick()", string.Format("Sent query STATE: {0}", raw));

            string reply = Port.Receive(4);

            Common.WriteLog("MF.cs:QueryTimer_Tick()", string.Format("Received: {0}", reply));

            // This reply is accepted on positions 9 and 13 rather than 14 and 15.
            if ( reply.Length > 0 && reply[9] == '1' && reply[13] == '1' ) {
              // These calls can run scene scripts, which send frames while comportlock is still
              // held. A C# lock is reentrant on the same thread, so this does not block.
              SetupVisualElement(T_DLAMP, reply[20] == '0' ? 0 : 1, 7);
              SetupVisualElement(T_DLAMP, reply[21] == '0' ? 0 : 1, 6);
              SetupVisualElement(T_DLAMP, reply[22] == '0' ? 0 : 1, 5);
              SetupVisualElement(T_DLAMP, reply[23] == '0' ? 0 : 1, 4);
              SetupVisualElement(T_DLAMP, reply[28] == '0' ? 0 : 1, 3);
              SetupVisualElement(T_DLAMP, reply[29] == '0' ? 0 : 1, 2);
              SetupVisualElement(T_DLAMP, reply[30] == '0' ? 0 : 1, 1);
              SetupVisualElement(T_DLAMP, reply[31] == '0' ? 0 : 1, 0);
            }
          }
          #endregion

        }
    }

    /// <summary>
    /// Нажатие на кнопочку jumper.
    /// </summary>
    private void but_jmp1_Click(object sender, EventArgs e) {
      PictureBox btn = (PictureBox)sender;
      // Designer tags 0..7 map each jumper box to its slot in Jumpers.
      int tag = Convert.ToInt32(btn.Tag.ToString());

      // Flips between the two modes; any other stored value becomes fixed.
      MF.Jumpers[tag] = MF.Jumpers[tag] == JUMPER_FIX ? JUMPER_NOFIX : JUMPER_FIX;
      SetupVisualElement(T_JUMPER, MF.Jumpers[tag], tag);
    }

    /// <summary>
    /// Получение значения jumper.
    /// </summary>
    public int GetJumperValue(PictureBox but) {
      // Tag strings are 0..7. Any other tag throws or indexes out of range.
      return Jumpers[Convert.ToInt32(but.Tag.ToString())];
    }

    /// <summary>
    /// Point.Empty selects centring on the parent in the overload below.
    /// </summary>
    public void StartCycle(Start istart, bool retry) {
      StartCycle(istart, retry, Point.Empty);
    }

    /// <summary>
    /// Начало цикла программы.
    /// </summary>
    public void StartCycle(Start istart, bool retry, Point pos) {
      Start start;
      // A null dialog means a fresh start. Retries pass the previous dialog back so its port,
      // address and mode are reused.
      if ( istart == null )
        start = new Start();
      else
        start = istart;

      if ( pos != Point.Empty ) {
        start.StartPosition = FormStartPosition.Manual;
        start.Left = pos.X;
        start.Top = pos.Y;
      }
      else
        start.StartPosition = FormStartPosition.CenterParent;

      DialogResult res;
      // On retry the dialog is not shown and its earlier answers count as OK. Cancelling the
      // dialog leaves the program idle.
      if ( !retry )
        res = start.ShowDialog();
      else
        res = DialogResult.OK;

      if ( res == DialogResult.OK ) {
        bool connectResult = false;

        // Emulation skips the port entirely.
        if ( !start.Emulation )
          connectResult = Connect(start.COMport);

        bool devResult = false;

        if ( !start.Emulation )
          if ( connectResult == true ) {
            // Checks the address typed in the dialog. The static Address is still the old value at
            // this point.
            devResult = CheckCorrectDevice(start.Address);
            // A port that opened but failed the check is closed again.
            if ( !devResult )
              Port.ClosePort();
          }

        if ( start.Emulation || (connectResult == true && devResult == true) ) {
          // The static mode and address change only on success.
          Emulation = start.Emulation;
          Address = start.Address;
          InitWork();
        }
        else {
          // Failure code 0 means the port could not be opened; 1 means it opened but the device
          // check failed.
          int fail = 0;

          if ( !devResult )
            if ( connectResult == true )
              fail = 1;

          StartFail sf = new StartFail(fail);

          sf.ShowDialog();
          // Retry and emulation recurse without the dialog. Parameters reshows it, now centred
          // rather than at the first position. Cancel leaves the panel hidden.
          switch ( sf.Variant ) {
            case StartFail.V_CANCEL:
              break;
            case StartFail.V_RETRY:
              StartCycle(start, true);
              break;
            case StartFail.V_EMU:
              // Mutates the shared dialog object, so the retry runs in emulation.
              start.Emulation = true;
              StartCycle(start, true);
              break;
            case StartFail.V_EXIT:
              Close();
              break;
            case StartFail.V_PARAMS:
              StartCycle(start, false);
              break;
          }
        }
      }
    }

    /// <summary>
    /// Пункт "Начать работу" главного меню.
    /// </summary>
    private void начатьРаботуToolStripMenuItem_Click(object sender, EventArgs e) {
      lock ( comportlock ) {
        // The port is closed before restarting so Connect always starts from a closed port.
        Port.ClosePort();
      }
      StartCycle(null, false);
    }

    /// <summary>
    /// Пункт "Завершить работу" главного меню.
    /// </summary>
    private void завершитьРаботуToolStripMenuItem_Click(object sender, EventArgs e) {
      // Tears down in order: UI, log, shown state, timers, port. Then it reopens the start dialog
      // through the start handler.
      panel_container.Visible = false;

      логСообщенийToolStripMenuItem.Enabled = false;
      завершитьРаботуToolStripMenuItem.Enabled = false;

      Log.Clear();
      Log.Hide();

      statuslabel.Text = string.Empty;

      // Runs before the timers stop. Both timers tick on the UI thread, so no tick can run in
      // between.
      ResetDeviceParams();

      QueryTimer.Stop();
      Script.ScriptQuery.Stop();

      lock ( comportlock ) {
        Port.ClosePort();
      }

      начатьРаботуToolStripMenuItem_Click(null, null);
    }

    /// <summary>
    /// Действия, запускающиеся после выполнения всех проверок связи.
    /// </summary>
    public void InitWork() {
      // Called only after StartCycle succeeds, with Emulation and Address already set.
      panel_container.Visible = true;

      логСообщенийToolStripMenuItem.Enabled = true;
      завершитьРаботуToolStripMenuItem.Enabled = true;

      ResetDeviceParams();
      Log.Clear();

      if ( Emulation )
        statuslabel.Text = "Программа работает в режиме Эмуляции!";
      else {
        // Polling runs only against real hardware. In emulation, lamps change only through
        // HardwareRelayAction.
        QueryTimer.Start();
        statuslabel.Text = "Программа работает в нормальном режиме";
      }

      // Started in both modes, so timer scripts also work in emulation.
      Script.ScriptQuery.Start();
    }

    /// <summary>
    /// Сброс параметров подключаемого программатора.
    /// </summary>
    public void ResetDeviceParams() {
      // New zeroed arrays put every jumper in momentary mode and every upper channel off.
      Jumpers = new int[8];
      Channels = new int[8];

      for ( int i = 0; i < 8; i++ ) {
        SetupVisualElement(T_BUTTON, 0, i);
        SetupVisualElement(T_UPLAMP, 0, i);
        // DownRelays is not reallocated; this call zeroes each slot. With state 0, no scene script
        // can run.
        SetupVisualElement(T_DLAMP, 0, i);
        SetupVisualElement(T_JUMPER, 0, i);
      }
    }

    /// <summary>
    /// Задание состояния визуальных элементов.
    /// </summary>
    /// <param name="type">Тип визуального элемента</param>
    /// <param name="state">Состояние визуального элемента</param>
    /// <param name="number">Номер визуального элемента</param>
    public void SetupVisualElement(int type, int state, int number) {
      // type picks the control group and number 0..7 picks the control. State 0 shows the idle
      // image and any other value the active one. Numbers outside 0..7 do nothing for the first
      // three groups.
      if ( type == T_BUTTON )
        switch ( number ) {
          case 0:
            if ( state == 0 )
              but_in1.BackgroundImage = Resources.BUT1;
            else
              but_in1.BackgroundImage = Resources.BUT1P;
            break;
          case 1:
            if ( state == 0 )
              but_in2.BackgroundImage = Resources.BUT2;
            else
              but_in2.BackgroundImage = Resources.BUT2P;
            break;
          case 2:
            if ( state == 0 )
              but_in3.BackgroundImage = Resources.BUT3;
            else
              but_in3.BackgroundImage = Resources.BUT3P;
            break;
          case 3:
            if ( state == 0 )
              but_in4.BackgroundImage = Resources.BUT4;
            else
              but_in4.BackgroundImage = Resources.BUT4P;
            break;
          case 4:
            if ( state == 0 )
              but_in5.BackgroundImage = Resources.BUT5;
            else
              but_in5.BackgroundImage = Resources.BUT5P;
            break;
          case 5:
            if ( state == 0 )
              but_in6.BackgroundImage = Resources.BUT6;
            else
              but_in6.BackgroundImage = Resources.BUT6P;
            break;
          case 6:
            if ( state == 0 )
              but_in7.BackgroundImage = Resources.BUT7;
            else
              but_in7.BackgroundImage = Resources.BUT7P;
            break;
          case 7:
            if ( state == 0 )
              but_in8.BackgroundImage = Resources.BUT8;
            else
              but_in8.BackgroundImage = Resources.BUT8P;
            break;
        }

      if ( type == T_JUMPER )
        switch ( number ) {
          case 0:
            if ( state == 0 )
              but_jmp1.BackgroundImage = Resources.qJMP0;
            else
              but_jmp1.BackgroundImage = Resources.qJMP1;
            break;
          case 1:
            if ( state == 0 )
              but_jmp2.BackgroundImage = Resources.qJMP0;
            else
              but_jmp2.BackgroundImage = Resources.qJMP1;
            break;
          case 2:
            if ( state == 0 )
              but_jmp3.BackgroundImage = Resources.qJMP0;
            else
              but_jmp3.BackgroundImage = Resources.qJMP1;
            break;
          case 3:
            if ( state == 0 )
              but_jmp4.BackgroundImage = Resources.qJMP0;
            else
              but_jmp4.BackgroundImage = Resources.qJMP1;
            break;
          case 4:
            if ( state == 0 )
              but_jmp5.BackgroundImage = Resources.qJMP0;
            else
              but_jmp5.BackgroundImage = Resources.qJMP1;
            break;
          case 5:
            if ( state == 0 )
              but_jmp6.BackgroundImage = Resources.qJMP0;
            else
              but_jmp6.BackgroundImage = Resources.qJMP1;
            break;
          case 6:
            if ( state == 0 )
              but_jmp7.BackgroundImage = Resources.qJMP0;
            else
              but_jmp7.BackgroundImage = Resources.qJMP1;
            break;
          case 7:
            if ( state == 0 )
              but_jmp8.BackgroundImage = Resources.qJMP0;
            else
              but_jmp8.BackgroundImage = Resources.qJMP1;
            break;
        }

      if ( type == T_UPLAMP )
        switch ( number ) {
          case 0:
            if ( state == 0 )
              but_sout1.BackgroundImage = Resources.UPLAMP0;
            else
              but_sout1.BackgroundImage = Resources.UPLAMP1;
            // Upper-lamp state is stored as given, so later reads see exactly what the poll or
            // emulation set.
            Channels[0] = state;
            break;
          case 1:
            if ( state == 0 )
              but_sout2.BackgroundImage = Resources.UPLAMP0;
            else
              but_sout2.BackgroundImage = Resources.UPLAMP1;
            Channels[1] = state;
            break;
          case 2:
            if ( state == 0 )
              but_sout3.BackgroundImage = Resources.UPLAMP0;
            else
              but_sout3.BackgroundImage = Resources.UPLAMP1;
            Channels[2] = state;
            break;
          case 3:
            if ( state == 0 )
              but_sout4.BackgroundImage = Resources.UPLAMP0;
            else
              but_sout4.BackgroundImage = Resources.UPLAMP1;
            Channels[3] = state;
            break;
          case 4:
            if ( state == 0 )
              but_sout5.BackgroundImage = Resources.UPLAMP0;
            else
              but_sout5.BackgroundImage = Resources.UPLAMP1;
            Channels[4] = state;
            break;
          case 5:
            if ( state == 0 )
              but_sout6.BackgroundImage = Resources.UPLAMP0;
            else
              but_sout6.BackgroundImage = Resources.UPLAMP1;
            Channels[5] = state;
            break;
          case 6:
            if ( state == 0 )
              but_sout7.BackgroundImage = Resources.UPLAMP0;
            else
              but_sout7.BackgroundImage = Resources.UPLAMP1;
            Channels[6] = state;
            break;
          case 7:
            if ( state == 0 )
              but_sout8.BackgroundImage = Resources.UPLAMP0;
            else
              but_sout8.BackgroundImage = Resources.UPLAMP1;
            Channels[7] = state;
            break;
        }

      if ( type == T_DLAMP ) {
        // Read before the update so a change can be detected. A number outside 0..7 throws here.
        int prevstate = DownRelays[number];

        switch ( number ) {
          case 0:
            if ( state == 0 )
              but_szam1.BackgroundImage = Resources.DLAMP0;
            else
              but_szam1.BackgroundImage = Resources.DLAMP1;
            break;
          case 1:
            if ( state == 0 )
              but_szam2.BackgroundImage = Resources.DLAMP0;
            else
              but_szam2.BackgroundImage = Resources.DLAMP1;
            break;
          case 2:
            if ( state == 0 )
              but_szam3.BackgroundImage = Resources.DLAMP0;
            else
              but_szam3.BackgroundImage = Resources.DLAMP1;
            break;
          case 3:
            if ( state == 0 )
              but_szam4.BackgroundImage = Resources.DLAMP0;
            else
              but_szam4.BackgroundImage = Resources.DLAMP1;
            break;
          case 4:
            if ( state == 0 )
              but_szam5.BackgroundImage = Resources.DLAMP0;
            else
              but_szam5.BackgroundImage = Resources.DLAMP1;
            break;
          case 5:
            if ( state == 0 )
              but_szam6.BackgroundImage = Resources.DLAMP0;

            else
              but_szam6.BackgroundImage = Resources.DLAMP1;
            break;
          case 6:
            if ( state == 0 )
              but_szam7.BackgroundImage = Resources.DLAMP0;
            else
              but_szam7.BackgroundImage = Resources.DLAMP1;
            break;
          case 7:
            if ( state == 0 )
              but_szam8.BackgroundImage = Resources.DLAMP0;
            else
              but_szam8.BackgroundImage = Resources.DLAMP1;
            break;
        }
        DownRelays[number] = state;

        // Scene scripts run only on a 0 to non-zero change and only with hardware. Example: polls
        // of 0,1,1,0,1 for a relay run its scenes on the second and fifth poll.
        if ( DownRelays[number] > 0 && prevstate != DownRelays[number] && !Emulation )
          RunSceneScript(GetRelayScene(number), false);
      }
    }

    /// <summary>
    /// Проверка состояния оптического входа.
    /// </summary>
    /// <param name="id">Номер входа</param>
    /// <returns>Статус входа</returns>
    public bool CheckChannelOnline(string id) {
      // Matches the text id against the upper-lamp tags 0..7. An unknown id gives false.
      if ( but_sout1.Tag.ToString() == id )
        return Channels[0] != 0;
      if ( but_sout2.Tag.ToString() == id )
        return Channels[1] != 0;
      if ( but_sout3.Tag.ToString() == id )
        return Channels[2] != 0;
      if ( but_sout4.Tag.ToString() == id )
        return Channels[3] != 0;
      if ( but_sout5.Tag.ToString() == id )
        return Channels[4] != 0;
      if ( but_sout6.Tag.ToString() == id )
        return Channels[5] != 0;
      if ( but_sout7.Tag.ToString() == id )
        return Channels[6] != 0;
      if ( but_sout8.Tag.ToString() == id )
        return Channels[7] != 0;

      return false;
    }

    /// <summary>
    /// Действие с аппаратными реле.
    /// </summary>
    /// <param name="action">Действие</param>
    /// <param name="relay">Номер реле</param>
    /// <returns>Значение проверки</returns>
    public bool HardwareRelayAction(int action, string relay) {
      // relay is parsed from text; non-numeric text throws inside the try and returns false. A
      // failed send is only logged and still returns true.
      try {
        if ( action == 0 ) {
          int numberOpen = Convert.ToInt32(relay);
          byte[] holdopen = GetOpenInfo(numberOpen);

          if ( !Emulation ) {
            // A set command is sent only when that channel is not already on. Example: relay 3
            // with Channels[3] = 1 sends nothing.
            if ( !CheckChannelOnline(relay) )
              lock ( comportlock ) {
                Port.ClearRcvBuffer();
                if ( Port.Send(holdopen) ) {
                  Log.AddMessage(string.Format("Отправлено сообщение: {0} У1", GetOpenInfoString(numberOpen)));

                  // The reply is logged but never checked.
                  string reply = Port.Receive(3);

                  Log.AddMessage(string.Format("Получен ответ:        {0} У1", reply));
                }
                else
                  Log.AddMessage(string.Format("ОШИБКА отправки сообщения! У1"));
              }
          }
          else {
            // Emulation drives the upper lamp directly, which also updates Channels.
            SetupVisualElement(T_UPLAMP, 1, numberOpen);
            Log.AddMessage(string.Format("Отправлено сообщение: {0} У1", GetOpenInfoString(numberOpen)));
          }

          Common.WriteLog("MF.cs:but_in1_MouseDown()", string.Format("Sent HOLD: {0}", GetOpenInfoString(numberOpen)));
        }
        if ( action == 1 ) {
          int numberClose = Convert.ToInt32(relay);
          byte[] holdclose = GetCloseInfo(numberClose);

          if ( !Emulation )
            lock ( comportlock ) {
              Port.ClearRcvBuffer();
              if ( Port.Send(holdclose) ) {
                Log.AddMessage(string.Format("Отправлено сообщение: {0} У2", GetCloseInfoString(numberClose)));

                string reply = Port.Receive(3);

                Log.AddMessage(string.Format("Получен ответ:        {0} У2", reply));
              }
              else
                Log.AddMessage(string.Format("ОШИБКА отправки сообщения! У2"));
            }
          else {
            SetupVisualElement(T_UPLAMP, 0, numberClose);
            Log.AddMessage(string.Format("Отправлено сообщение: {0} У2", GetCloseInfoString(numberClose)));
          }

          Common.WriteLog("MF.cs:but_in1_MouseDown()", string.Format("Sent HOLD: {0}", GetCloseInfoString(numberClose)));
        }
        if ( action == 2 ) {
          int numberInverse = Convert.ToInt32(relay);
          byte[] inverse = GetInverseInfo(numberInverse);

          if ( !Emulation )
            lock ( comportlock ) {
              Port.ClearRcvBuffer();
              if ( Port.Send(inverse) ) {
                Log.AddMessage(string.Format("Отправлено сообщение: {0} И", GetInverseInfoString(numberInverse)));

                string reply = Port.Receive(3);

                Log.AddMessage(string.Format("Получен ответ:        {0} И", reply));
              }
              else
                Log.AddMessage(string.Format("ОШИБКА отправки сообщения! И"));
            }
          else {
            // Emulation inverts locally from the stored channel state.
            if ( Channels[numberInverse] == 0 ) {
              SetupVisualElement(T_UPLAMP, 1, numberInverse);
              Channels[numberInverse] = 1;
            }
            else {
              SetupVisualElement(T_UPLAMP, 0, numberInverse);
              Channels[numberInverse] = 0;
            }
            Log.AddMessage(string.Format("Отправлено сообщение: {0} И", GetInverseInfoString(numberInverse)));
          }

          Common.WriteLog("MF.cs:but_in1_MouseDown()", string.Format("Sent INVERSE: {0}", GetInverseInfoString(numberInverse)));
        }

        return true;
      } catch ( Exception ex ) {
        Common.WriteLog(ex, "MF.cs:HardwareRelayAction()", "General fault");
        return false;
      }
    }

    /// <summary>
    /// Настройка состояния кнопки.
    /// </summary>
    private void but_in1_MouseDown(object sender, MouseEventArgs e) {
      // Tag gives the relay number. The pressed image is shown whatever the jumper mode is.
      PictureBox btn = (PictureBox)sender;

      SetupVisualElement(T_BUTTON, STATE_PRESSED, Convert.ToInt32(btn.Tag.ToString()));

      // Momentary mode: set the relay on press, and the release handler clears it.
      if ( GetJumperValue(btn) == JUMPER_NOFIX ) {
        HardwareRelayAction(0, btn.Tag.ToString());
        RunSceneScript(GetRelayScene(Convert.ToInt32(btn.Tag.ToString())), true);
      }

      // Fixed mode: invert on press; release does nothing to the relay. Only one of these two
      // branches can run per press.
      if ( GetJumperValue(btn) == JUMPER_FIX ) {
        HardwareRelayAction(2, btn.Tag.ToString());
        RunSceneScript(GetRelayScene(Convert.ToInt32(btn.Tag.ToString())), true);
      }
    }

    /// <summary>
    /// Restores the idle image, and clears the relay only in momentary mode.
    /// </summary>
    private void but_in1_MouseUp(object sender, MouseEventArgs e) {
      PictureBox btn = (PictureBox)sender;

      SetupVisualElement(T_BUTTON, STATE_RELEASED, Convert.ToInt32(btn.Tag.ToString()));

      if ( GetJumperValue(btn) == JUMPER_NOFIX )
        HardwareRelayAction(1, btn.Tag.ToString());
    }

    /// <summary>
    /// Получение строки с информацией об открытии выхода.
    /// </summary>
    /// <param name="number">Номер выхода</param>
    /// <returns>Строковое представление информации.</returns>
    private string GetOpenInfoString(int number) {
      byte[] arr = GetOpenInfo(number);
      string res = string.Empty;

      // Each byte becomes eight binary digits followed by a bar; the trailing bar is cut below.
      // Example: 0x85 and 0x01 give 10000101|00000001.
      foreach ( byte b in arr )
        res += Common.DecimalToBase(b, 2, 8) + "|";

      res = res.Substring(0, res.Length - 1);

      return res;
    }

    /// <summary>
    /// Получение информации об открытии выхода.
    /// </summary>
    /// <param name="number">Номер вызода</param>
    /// <returns>Набор байтов с информацией</returns>
    private byte[] GetOpenInfo(int number) {
      // 16-bit mask: relays 0-3 use the lowest four bits of the low byte, and relays 4-7 the
      // lowest four bits of the high byte. Any other number leaves the mask all zero.
      string channel = "0000000000000000";

      if ( number == 0 )
        channel = "0000000000000001";
      if ( number == 1 )
        channel = "0000000000000010";
      if ( number == 2 )
        channel = "0000000000000100";
      if ( number == 3 )
        channel = "0000000000001000";
      if ( number == 4 )
        channel = "0000000100000000";
      if ( number == 5 )
        channel = "0000001000000000";
      if ( number == 6 )
        channel = "0000010000000000";
      if ( number == 7 )
        channel = "0000100000000000";

      // Header and command (16 characters) plus the mask twice gives 48 characters, which is six
      // bytes. Example: address part 0000101 and relay 5 give 0x85, 0x01, 0x02, 0x00, 0x02, 0x00.
      string raw = string.Format("1{0}00000001{1}{2}", Common.DecimalToBase(Address, 2, 7), channel, channel);
      byte[] arr = new byte[6];
      arr[0] = Convert.ToByte(raw.Substring(0, 8), 2);
      arr[1] = Convert.ToByte(raw.Substring(8, 8), 2);
      arr[2] = Convert.ToByte(raw.Substring(16, 8), 2);
      arr[3] = Convert.ToByte(raw.Substring(24, 8), 2);
      arr[4] = Convert.ToByte(raw.Substring(32, 8), 2);
      arr[5] = Convert.ToByte(raw.Substring(40, 8), 2);
      return arr;
    }

    private string GetCloseInfoString(int number) {
      byte[] arr = GetCloseInfo(number);
      string res = string.Empty;

      foreach ( byte b in arr )
        res += Common.DecimalToBase(b, 2, 8) + "|";

      res = res.Substring(0, res.Length - 1);

      return res;
    }

    /// <summary>
    /// Получение информации о закрытии выхода.
    /// </summary>
    /// <param name="number">Номер выхода</param>
    /// <returns>Набор байтов с информацией</returns>
    private byte[] GetCloseInfo(int number) {
      string channel = "0000000000000000";

      if ( number == 0 )
        channel = "0000000000000001";
      if ( number == 1 )
        channel = "0000000000000010";
      if ( number == 2 )
        channel = "0000000000000100";
      if ( number == 3 )
        channel = "0000000000001000";
      if ( number == 4 )
        channel = "0000000100000000";
      if ( number == 5 )
        channel = "0000001000000000";
      if ( number == 6 )
        channel = "0000010000000000";
      if ( number == 7 )
        channel = "0000100000000000";

      // Same command as GetOpenInfo, but the second mask field is all zero. These two frames
      // differ only there.
      string raw = string.Format("1{0}00000001{1}0000000000000000", Common.DecimalToBase(Address, 2, 7), channel);
      byte[] arr = new byte[6];
      arr[0] = Convert.ToByte(raw.Substring(0, 8), 2);
      arr[1] = Convert.ToByte(raw.Substring(8, 8), 2);
      arr[2] = Convert.ToByte(raw.Substring(16, 8), 2);
      arr[3] = Convert.ToByte(raw.Substring(24, 8), 2);
      arr[4] = Convert.ToByte(raw.Substring(32, 8), 2);
      arr[5] = Convert.ToByte(raw.Substring(40, 8), 2);
      return arr;
    }

    private string GetInverseInfoString(int number) {
      byte[] arr = GetInverseInfo(number);
      string res = string.Empty;

      foreach ( byte b in arr )
        res += Common.DecimalToBase(b, 2, 8) + "|";

      res = res.Substring(0, res.Length - 1);

      return res;
    }

    /// <summary>
    /// Получение информации об инверсии выхода.
    /// </summary>
    /// <param name="number">Номер выхода</param>
    /// <returns>Набор байтов с информацией</returns>
    private byte[] GetInverseInfo(int number) {
      string channel = "0000000000000000";

      if ( number == 0 )
        channel = "0000000000000001";
      if ( number == 1 )
        channel = "0000000000000010";
      if ( number == 2 )
        channel = "0000000000000100";
      if ( number == 3 )
        channel = "0000000000001000";
      if ( number == 4 )
        channel = "0000000100000000";
      if ( number == 5 )
        channel = "0000001000000000";
      if ( number == 6 )
        channel = "0000010000000000";
      if ( number == 7 )
        channel = "0000100000000000";

      // Inversion uses its own command and carries the mask once, so the frame is four bytes.
      string raw = string.Format("1{0}00000010{1}", Common.DecimalToBase(Address, 2, 7), channel);
      byte[] arr = new byte[4];
      arr[0] = Convert.ToByte(raw.Substring(0, 8), 2);
      arr[1] = Convert.ToByte(raw.Substring(8, 8), 2);
      arr[2] = Convert.ToByte(raw.Substring(16, 8), 2);
      arr[3] = Convert.ToByte(raw.Substring(24, 8), 2);
      return arr;
    }

    /// <summary>
    /// Проверка подключения к нужному устройству.
    /// </summary>
    /// <param name="address">Адрес устройства</param>
    /// <returns>Значение проверки</returns>
    public bool CheckCorrectDevice(int address) {
      try {
        // The same frame and acceptance test as the OUT_CH poll, built from the supplied address.
        // This method takes no lock itself.
        string raw = string.Format("1{0}00000011", Common.DecimalToBase(address, 2, 7));
        byte[] buffer = new byte[2];

        buffer[0] = Convert.ToByte(raw.Substring(0, 8), 2);
        buffer[1] = Convert.ToByte(raw.Substring(8, 8), 2);

        Port.ClearRcvBuffer();
        if ( Port.Send(buffer) ) {
          Common.WriteLog("MF.cs:CheckCorrectDevice()", string.Format("Sent CHECK query: {0}", raw));

          string reply = Port.Receive(4);

          Common.WriteLog("MF.cs:CheckCorrectDevice()", string.Format("Received: {0}", reply));

          // Any reply that fails the marker test counts as a wrong device.
          if ( reply.Length > 0 && reply[9] == '1' && reply[14] == '1' && reply[15] == '1' )
            return true;
        }

        return false;
      } catch ( Exception x ) {
        Common.WriteLog(x, "MF.cs:CheckCorrectDevice()", "general fault");
        return false;
      }
    }

    /// <summary>
    /// Подключение к нужному последовательному порту.
    /// </summary>
    /// <param name="port">Порт для подключения</param>
    /// <returns>Значение проверки</returns>
    public bool Connect(string port) {
      bool res;

      // Setting and opening happen under one lock so no poll can use the port between the two
      // steps.
      lock ( comportlock ) {
        Port.SetPort(port);
        res = Port.OpenPort();
      }

      return res;
    }

    /// <summary>
    /// Пункт "Список изменений" главного меню.
    /// </summary>
    private void списокИзмененийToolStripMenuItem_Click(object sender, EventArgs e) {
      Changelog cl = new Changelog();

      cl.ShowDialog();
    }

    /// <summary>
    /// Пункт "О программе" главного меню.
    /// </summary>
    private void оПрограммеToolStripMenuItem_Click(object sender, EventArgs e) {
      About about = new About();

      about.ShowDialog();
    }

    /// <summary>
    /// Пункт "Выход" главного меню.
    /// </summary>
    private void выходToolStripMenuItem_Click(object sender, EventArgs e) {
      Close();
    }

    /// <summary>
    /// Отображение журнала работы с устройством.
    /// </summary>
    private void логСообщенийToolStripMenuItem_Click(object sender, EventArgs e) {
      // Toggles the log window rather than creating a new one; it is enabled only while working.
      if ( Log.Visible )
        Log.Visible = false;
      else
        Log.Visible = true;
    }

    /// <summary>
    /// Пункт "Настройки" главного меню.
    /// </summary>
    private void настройкиToolStripMenuItem_Click(object sender, EventArgs e) {
      // Shows the settings window without blocking the main form.
      Settings.Show();
    }

    /// <summary>
    /// Открытие менеджера сценариев.
    /// </summary>
    private void менеджерСкриптовToolStripMenuItem_Click(object sender, EventArgs e) {
      ScriptManager sm = new ScriptManager();

      sm.ShowDialog();
    }

    private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      // Hands the address to the shell, which opens it with the default handler.
      System.Diagnostics.Process.Start("http://www.relay-vendor.example");
    }

    private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      System.Diagnostics.Process.Start("http://www.home-automation.example");
    }

    /// <summary>
    /// Действия, выполняемые при первом показе окна.
    /// </summary>
    private void MF_Shown(object sender, EventArgs e) {
      // Runs once when the form first appears. The start dialog is placed at a fixed offset from
      // the form's top-left corner.
      lock ( comportlock ) {
        Port.ClosePort();
      }
      StartCycle(null, false, new Point(this.Left + 550, this.Top + 160));
    }
    #endregion

    #region Поля
    /// <summary>
    /// Jumper modes stored in Jumpers: momentary and fixed.
    /// </summary>
    private const int JUMPER_NOFIX = 0;
    private const int JUMPER_FIX = 1;

    /// <summary>
    /// Group selectors for SetupVisualElement: buttons, jumpers, upper lamps, lower lamps.
    /// </summary>
    private const int T_BUTTON = 0;
    private const int T_JUMPER = 1;
    private const int T_UPLAMP = 2;
    private const int T_DLAMP = 3;

    private const int STATE_RELEASED = 0;
    private const int STATE_PRESSED = 1;

    /// <summary>
    /// Static handles shared with other classes. They are assigned in the constructor.
    /// </summary>
    public static MF Instance;
    public static Log Log;
    public static PortManager Port;
    public static Settings Settings;

    /// <summary>
    /// Created at type initialization so LoadScripts in the constructor can add to it.
    /// </summary>
    public static List<Script> Scripts = new List<Script>();

    /// <summary>
    /// Serializes every use of Port. A C# lock is reentrant, so nested use on the UI thread does
    /// not block.
    /// </summary>
    private static object comportlock = new object();
    public static object ScriptsLock = new object();
    #endregion
  }
}
