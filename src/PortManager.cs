/*
 * Wraps one SerialPort for the controller link, built by default on COM1 at 9600 baud, 8 data
 * bits, no parity and one stop bit; OpenPort must succeed before Send or any Receive is used. Each
 * operation catches its own exceptions, logs them through Common.WriteLog, and reports failure as
 * false or an empty string instead of throwing. The receive methods differ in how they wait.
 * Receive() collects text for a fixed five seconds. Receive2 returns the first batch that arrives
 * within two seconds. Receive(int) polls until a byte count is reached or a pass limit runs out.
 * The last two render each byte as eight binary digits.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace R8V11_Controller
{
	public class PortManager
	{
		private SerialPort comport;

		public PortManager()
			: this("COM1")
		{ }

		public PortManager(string port)
			: this(port, 9600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One)
		{ }

		public PortManager(string port, int baud, System.IO.Ports.Parity parity, int DataBits, System.IO.Ports.StopBits sb)
		{
			try
			{
				if (comport != null)
					if (comport.IsOpen)
						comport.Close();
				comport.ReadTimeout = 1000;
				comport.WriteTimeout = 500;
			}
			catch
			{ }
			// The port is created closed; nothing is sent or read until OpenPort succeeds.
			comport = new SerialPort(port, baud, parity, DataBits, sb);
		}

		public void SetPort(string port)
		{
			if (comport != null)
			{
				try
				{
					if (comport.IsOpen)
						comport.Close();
				}
				catch
				{ }
				// SerialPort refuses a new name while open, hence the close above; the port stays
				// closed afterward and must be reopened with OpenPort.
				comport.PortName = port;
			}
		}

		public bool OpenPort()
		{
			try
			{
				comport.Open();
				Common.WriteLog("PortManager.cs:OpenPort()", string.Format("Port {0} opened successfuly!", comport.PortName));
				return true;
			}
			catch(Exception e)
			{
				Common.WriteLog(e, "PortManager.cs:OpenPort()", string.Format("Failed to open port {0}", comport.PortName));
				return false;
			}
		}

		public bool ClosePort()
		{
			try
			{
				if (comport != null)
				{
					if (comport.IsOpen)
					{
						comport.Close();
						Common.WriteLog("PortManager.cs:ClosePort()", string.Format("Port {0} closed", comport.PortName));
					}
				}
				return true;
			}
			catch (Exception e)
			{
				Common.WriteLog(e, "PortManager.cs:ClosePort()", string.Format("Failed to close port {0}", comport.PortName));
				return false;
			}
		}

		public bool Send(byte[] info)
		{
			try
			{
				comport.Write(info, 0, info.Length);
				Common.WriteLog("PortManager.cs:Send()", string.Format("Sent {0} to port {1}", BitConverter.ToString(info), comport.PortName));
				return true;
			}
			catch(Exception e)
			{
				Common.WriteLog(e, "PortManager.cs:Send()", string.Format("Failed to send to port {0}", comport.PortName));
				return false;
			}
		}

		/// <summary>
		/// Always reads for the full five seconds, even after data has arrived. Ticks divided by
		/// TimeSpan.TicksPerSecond gives whole seconds.
		/// </summary>
		public string Receive()
		{
			try
			{
				string output = string.Empty;
				DateTime Then = DateTime.Now;
				Int64 count = 0;
				do
				{
					output += comport.ReadExisting();
					count = (DateTime.Now.Ticks - Then.Ticks) / TimeSpan.TicksPerSecond;
				} while (count < 5);
				Common.WriteLog("PortManager.cs:Receive()", string.Format("Received data: {0}", output));
				return output;
			}
			catch (Exception e)
			{
				Common.WriteLog(e, "PortManager.cs:Receive()", "Failed receiving!");
				return "";
			}
		}

		public void ClearRcvBuffer()
		{
			// Discards whatever has already arrived so the next read starts from data that comes
			// in after this call.
			comport.ReadExisting();
		}

		public string Receive2(int num)
		{
			try
			{
				string output = string.Empty;
				DateTime Then = DateTime.Now;
				Int64 count = 0;
				bool b = false;
				do
				{
					if (comport.BytesToRead != 0)
					{
						for (int b1 = 0; b1 < num; b1++)
						{
							if (comport.BytesToRead == 0)
								break;
							int k = comport.ReadByte();
							// Each byte becomes eight binary digits, e.g. 5 gives 00000101 and 0
							// gives 00000000.
							output += Common.DecimalToBase(k, 2, 8);
							b = true;
						}
					}
					// Leaves after the first non-empty batch, so at most num bytes are taken even
					// if more arrive later.
					if (b) break;
					count = (DateTime.Now.Ticks - Then.Ticks) / TimeSpan.TicksPerSecond;
				} while (count < 2);
				Common.WriteLog("PortManager.cs:Receive()", string.Format("Received data: {0}", output));
				return output;
			}
			catch (Exception e)
			{
				Common.WriteLog(e, "PortManager.cs:Receive()", "Failed receiving!");
				return "";
			}
		}

		public string Receive(int num)
		{
			try
			{
				string output = string.Empty;
				byte[] buffer = new byte[num];
				int count = 0;
				int read = 0;
				int killercount = 0;
				while (count < num)
				{
					if (comport.BytesToRead > 0)
					{
						// Takes what is waiting, capped at what is still missing: with num 4,
						// count 2 and 3 bytes waiting, ToRead is 3 and is then cut to 2.
						int ToRead = num - count;
						if (comport.BytesToRead < num)
						{
							ToRead = comport.BytesToRead;
							if ((count + ToRead) > num)
								ToRead = num - count;
						}
						read = comport.Read(buffer, 0, ToRead);
						if (read > 0)
						{
							for (int b = 0; b < read; b++)
								output += Common.DecimalToBase(buffer[b], 2, 8);
						}
						count += read;
					}
					Thread.Sleep(10);
					killercount++;
					// After 51 passes of 10 ms sleeps, roughly half a second plus read time, gives
					// up and returns the partial bits read so far.
					if (killercount > 50)
					{
						MF.Log.AddMessage("KILLERCOUNT!!!");
						break;
					}
				}
				Common.WriteLog("PortManager.cs:Receive()", string.Format("Received data: {0}", output));
				return output;
			}
			catch (Exception e)
			{
				Common.WriteLog(e, "PortManager.cs:Receive()", "Failed receiving!");
				return "";
			}
		}
	}
}
