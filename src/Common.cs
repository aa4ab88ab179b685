using System;
using System.IO;

namespace R8V11_Controller
{
	public static class Common
	{
		/// <summary>
		/// Array of extra char values.
		/// <remarks>
		/// containts the extra char values for Hexa decimal representation.
		/// </remarks>
		/// </summary>
		static char[] cHexa = new char[] { 'A', 'B', 'C', 'D', 'E', 'F' };
		/// <summary>
		/// Array of extra numbers.
		/// <remarks>
		/// Contains extra numeric values for Hexa decimal representation.
		/// </remarks>
		/// </summary>
		static int[] iHexaNumeric = new int[] { 10, 11, 12, 13, 14, 15 };
		static int[] iHexaIndices = new int[] { 0, 1, 2, 3, 4, 5 };
		const int base10 = 10;
		const int asciiDiff = 48;

		/// <summary>
		/// Writes iDec in the given base and left-pads it with zeros to numbits characters. Longer
		/// results are not cut. For example, (5, 2, 8) gives "00000101" and (255, 16, 0) gives
		/// "FF".
		/// </summary>
		public static string DecimalToBase(int iDec, int numbase, int numbits)
		{
			string sOutput = "";
			// Get the remainder and then the whole number.
			int[] g = new int[32];
			// Digits are filled from the right end of 32 slots, which is enough for any positive
			// int in base 2.
			int i = 32;
			// When iDec is zero or negative no digit is set. The result then trims to "" and
			// becomes numbits zeros, or stays "" when numbits is 0.
			while (iDec > 0)
			{
				int iRemainder = iDec % numbase;
				g[--i] = iRemainder;
				iDec = iDec / numbase;
			}
			//Generate the output. Char array can be concatenated to a string object.
			for (int i2 = 0; i2 < g.Length; i2++)
				if (g[i2] >= base10)
					sOutput += cHexa[g[i2] % base10];
				else
					sOutput += g[i2];
			sOutput = sOutput.TrimStart('0');
			// Format the output to have at least the number bits 
			if (numbits != 0 && sOutput.Length < numbits)
			{
				int howmanyzeroes = numbits - sOutput.Length;
				for (int counter = 0; counter < howmanyzeroes; counter++)
					sOutput = "0" + sOutput;
			}
			//Return the final output.
			return sOutput;
		}

		/// <summary>
		/// format:<br />
		/// 1.date and time of exception<br />
		/// 2.name of function in which is exception<br />
		/// 3.where the exception occurred<br />
		/// 4.exception's message<br />
		/// etc.
		/// </summary>
		/// <param name="ex">Exception</param>
		/// <param name="func">Function (e.g. Form1.cs:Form1_Load)</param>
		/// <param name="text">Additional info</param>
		public static void WriteLog(Exception ex, string func, string text)
		{
			// All WriteLog overloads share loglock, so writes from different threads do not
			// interleave in the file.
			lock (loglock)
			{
				try
				{
					Exception _e = ex;
					using (StreamWriter sw = File.AppendText(System.Windows.Forms.Application.StartupPath + "\\system.log"))
					{
						sw.WriteLine(string.Format("{0}:{1}: {2}", DateTime.Now, func, "^EXCEPTION^ --> " + text));
						int level = 1;
						// Layer 1 is the outermost exception, and each inner exception follows at
						// the next level.
						while (_e != null)
						{
							sw.WriteLine(string.Format("   * Layer{0}:{1}:{2}:{3}", level, _e.Source, _e.TargetSite, _e.Message));
							sw.WriteLine(string.Format("     STACK:{0}", _e.StackTrace));
							_e = _e.InnerException;
							level++;
						}
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// format:<br />
		/// 1.date and time of function<br />
		/// 2.name of function<br />
		/// 3.additional info
		/// </summary>
		/// <param name="func">Function (e.g. Form1.cs:Form1_Load)</param>
		/// <param name="text">Additional info</param>
		public static void WriteLog(string func, string text)
		{
			WriteLog(func, text, true);
		}

		/// <summary>
		/// When append is false the log is deleted and restarted with this one line. Any write
		/// error is swallowed.
		/// </summary>
		public static void WriteLog(string func, string text, bool append)
		{
			lock (loglock)
			{
				try
				{
					string path = System.Windows.Forms.Application.StartupPath + "\\system.log";
					if (append == true)
					{
						if (System.IO.File.Exists(path) == false)
							System.IO.File.CreateText(path).Close();
						using (StreamWriter sw = File.AppendText(path))
						{
							sw.WriteLine(string.Format("{0}:{1} --> {2}", DateTime.Now, func, text));
						}
					}
					else
					{
						// The read-only flag is cleared first, since File.Delete refuses a
						// read-only file.
						if (System.IO.File.Exists(path))
							System.IO.File.SetAttributes(path, FileAttributes.Normal);
						File.Delete(path);
						using (StreamWriter sw = File.CreateText(path))
						{
							sw.WriteLine(string.Format("{0}: {1} --> {2}", DateTime.Now, func, text));
						}
					}
				}
				catch
				{

				}
			}
		}

		public static object loglock = new object();
	}
}
