/*
 * Times the span from construction to Dispose with the native performance counter and appends the
 * label and milliseconds to PerformanceLog.txt in the extern folder; meant for a using block.
 */
using System.Runtime.InteropServices;
using System.IO;
using Path;


namespace ManagedFramework.Utility
{
	public class PerformanceAnalysis : System.IDisposable
	{
		[DllImport("coredll.dll")]
		static extern int QueryPerformanceCounter(ref long Counter);
		[DllImport("coredll.dll")]
		static extern int QueryPerformanceFrequency(ref long Frequency);
		
		private double pStartTime;
		private string pText;

		public PerformanceAnalysis(string text)
		{
			pText = text;
			long startTime = 0;
			QueryPerformanceCounter(ref startTime);
			pStartTime = startTime;
		}

		public void Dispose()
		{
			long frequency = 0, endTime = 0;
			QueryPerformanceCounter(ref endTime);
			QueryPerformanceFrequency(ref frequency);
			// pStartTime is a double, so the division keeps fractions: 30000 ticks at frequency
			// 3000000 give 10 ms.
			double elapsedTime = ((endTime - pStartTime) / frequency) * 1000;
			using (StreamWriter sw = new StreamWriter(Path.EnvironmentInfo.Instance.ExternFolder + "PerformanceLog.txt", true))
			{
				sw.WriteLine(string.Format("[{0}] {1} Elapsed:{2}msec", System.DateTime.Now, pText, elapsedTime));
				sw.Flush();
				sw.Close();
			}
		} 
	}
}
