/*
 * Computes inertial scrolling after a fling. StartAutoScroll clamps the release speed, rejects
 * slow or stale flings, scales the speed by Friction and sets an end time. CalcPositionInTime
 * offsets StartPos by a distance that decays exponentially with elapsed time. Motion is counted in
 * 25 ms frames, and CorrectSpeed recomputes the speeds so the last frame lands on a given
 * position.
 */
using System.Drawing;
using System.Threading;

namespace Renvaren.UIElements.Internals
{
	internal struct Autoscroll
	{
		const int MOTION_MAX = 4000;

		public Thread AutoThread;

		public double SpeedX;
		public double SpeedY;

		public Point StartPos;

		public uint EndTime;
		public uint StartTime;
		public uint NextTime;

		public int Friction;

		public Autoscroll(double speed)
		{
			AutoThread = null;
			StartPos = Point.Empty;
			SpeedX = SpeedY = speed;
			EndTime = StartTime = NextTime = 0;
			Friction = 10;
		}

		public void Reset()
		{
			SpeedX = SpeedY = 0;
			StartPos = Point.Empty;
			EndTime = StartTime = NextTime = 0;
		}

		public bool StartAutoScroll(Point startPos, double speedX, double speedY, uint recTime)
		{
			uint now = (uint)System.Environment.TickCount;;
			SpeedX = speedX;
			SpeedY = speedY;
			this.ClampSpeed();

			double speedLength = System.Math.Sqrt(SpeedX * SpeedX + SpeedY * SpeedY);

			// The unsigned subtraction keeps the 300 ms age check valid across a TickCount wrap,
			// and the speed limit uses the clamped length.
			if (now - recTime > 300 || speedLength < 500.0)
				return false;

			StartTime = now;

			StartPos = startPos;

			double f1 = System.Math.Log((double)Friction);

			SpeedX = SpeedX * 1.6 / (double)f1;
			SpeedY = SpeedY * 1.6 / (double)f1;

			// With Friction 10 and a speed length of 1000, ln(1000/30)/ln(10) is about 1.52 s, so
			// EndTime is StartTime + 1523 and a SpeedX of 1000 becomes about 695.
			double time = System.Math.Log((double)(speedLength / 30.0))/(double)f1;

			//end time in milliseconds
			EndTime = StartTime + (uint)System.Math.Abs(RoundOff(time * 1000));
			NextTime = StartTime;
			return true;
		}

		public Point CalcPositionInTime(uint uTime)
		{
			Point retPoint = StartPos;

			int calcX = 0;
			int calcY = CalcDistance(SpeedY, uTime);

			if (System.Math.Abs(SpeedX) > 0.001)
				calcX = CalcDistance(SpeedX, uTime);

			retPoint.X += calcX;
			retPoint.Y += calcY;
			return retPoint;
		}

		public Point CalcLastPosition()
		{
			return CalcPositionInTime(LastFrameTime);
		}

		int CalcDistance(double v0, uint now)
		{
			double t = ((double)(now - StartTime)) / 1000.0;
            // Distance approaches v0 as t grows; with Friction 10, one second covers 90% of it.
            double s = v0 * (1.0 - System.Math.Pow((double)Friction, -t));
			return (int)s;
		}

		public uint Frames
		{
			//frames based on 40 frames per second
			get { return (EndTime - StartTime) / 25; }
		}

		public uint LastFrameTime
		{
			get
			{
				// For a 1523 ms run, 60 whole frames put the last frame at 1500 ms.
				return StartTime + Frames * 25;
			}
		}

		public uint NextFrameTime()
		{
			NextTime = (uint)System.Environment.TickCount;
			return NextTime;
		}

		public void CorrectSpeed(Point readEndPos, Point oldEnd)
		{
			uint lastTime = this.LastFrameTime;

			if (readEndPos.Y != oldEnd.Y)
				SpeedY = CalcSpeed(readEndPos.Y - StartPos.Y, lastTime);

			if (readEndPos.X != oldEnd.X)
				SpeedX = CalcSpeed(readEndPos.X - StartPos.X, lastTime);
		}

		double CalcSpeed(int pos, uint time)
		{
			double t = ((double)(time - StartTime)) / 1000.0;
            // Solves CalcDistance for the speed that reaches pos at the given time.
            return pos / (1.0 - System.Math.Pow((double)Friction, -t));
		}

		double RoundOff(double fVal)
		{
			// Rounds half away from zero, so 2.5 gives 3 and -2.5 gives -3.
			return fVal < 0 ? (int)(fVal - 0.5) : (int)(fVal + 0.5); ;
		}

		void ClampSpeed()
		{
			double absX = System.Math.Abs(this.SpeedX);
			double absY = System.Math.Abs(this.SpeedY);

			// Both components are scaled by one ratio, which makes the larger one 4000 and keeps
			// the direction; for example, (8000, 2000) becomes (4000, 1000).
			if (absX >= MOTION_MAX && absX >= absY)
			{
				double ratio = (double)MOTION_MAX / absX;
				this.SpeedX *= ratio;
				this.SpeedY *= ratio;
			}
			else if (absY >= MOTION_MAX)
			{
				double ratio = (double)MOTION_MAX / absY;
				this.SpeedX *= ratio;
				this.SpeedY *= ratio;
			}
		}
	}
}
