/*
 * Polls ScaleManager.IsStable on a background thread every Interval milliseconds and calls
 * DoOnStable or DoOnMotion only when stability changes between polls. Start records the initial
 * state so that state fires no event. Stop clears Started, and the loop exits after its current
 * sleep.
 */
namespace SeltaTro.Template.Application
{
	using System.Threading;

	using SeltaTro.Garvevo;

	public class ScaleMonitor
	{
        public int Interval { get; set; }
        public string ScaleName { get; set; }
        public bool Started { get; protected set; }

        bool IsStable;
        Thread worker;

		private void CheckMotionStatus()
		{
			bool Stable = ScaleManager.IsStable(ScaleName);
			if (Stable && !IsStable)
				DoOnStable();
			if (IsStable && !Stable)
				DoOnMotion();
			IsStable = Stable;
		}

		public void Start()
		{
			Started = true;
			IsStable = ScaleManager.IsStable(ScaleName);
			worker = new Thread(MonitorSetpoints);
			worker.Start();
		}

		public void Stop()
		{
			Started = false;
		}

		private void MonitorSetpoints()
		{
			while(Started)
			{
				try
				{
					// A failed poll is swallowed, so the loop keeps running.
					CheckMotionStatus();
				}
				catch {}
				Thread.Sleep(Interval);
			}
		}

		private void DoOnStable()
		{
		}

		public void DoOnMotion()
		{
		}
	}
}
