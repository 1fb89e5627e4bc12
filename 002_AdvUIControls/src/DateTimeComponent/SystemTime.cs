using System;

namespace AdvUIControls.DateTimeComponent
{
    /// <summary>
    /// A Win32 SYSTEMTIME as the 16 bytes the coredll time functions read and write: year, month,
    /// day of week, day, hour, minute, second and millisecond, 16 bits each.
    /// </summary>
    public class SystemTime
    {
        private readonly byte[] pData;

        public SystemTime(byte[] data)
        {
            pData = data;
        }

        public DateTime ToDateTime()
        {
            return new DateTime(Field(0), Field(1), Field(3), Field(4), Field(5), Field(6), Field(7));
        }

        public static SystemTime FromDateTime(DateTime dateTime)
        {
            int[] fields = { dateTime.Year, dateTime.Month, (int)dateTime.DayOfWeek, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second, dateTime.Millisecond };
            byte[] data = new byte[16];
            for (int i = 0; i < fields.Length; i++)
                BitConverter.GetBytes((ushort)fields[i]).CopyTo(data, i * 2);
            return new SystemTime(data);
        }

        public static explicit operator byte[](SystemTime systemTime)
        {
            return systemTime.pData;
        }

        private int Field(int index)
        {
            return BitConverter.ToUInt16(pData, index * 2);
        }
    }
}
