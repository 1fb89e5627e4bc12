/*
 * Detects the hardware model once by reading the level of a GPIO line, then caches the result in
 * pType for every later read of Device.
 */
namespace Start
{
    using System;

    internal static class DeviceTypeManager
    {
        /// <summary>
        /// The default value NOT_INIT marks "not yet detected". Any other value, including UNKNOWN,
        /// is returned as is without detecting again.
        /// </summary>
        private static DeviceType pType;

        public enum DeviceType
        {
            NOT_INIT,
            UNKNOWN,
            PRIVITEC50,
            PRIVITEC100,
            PRIVITEC120
        }

        public static DeviceType Device
        {
            get
            {
                if (pType != DeviceType.NOT_INIT)
                {
                    return pType;
                }

                pType = GetDeviceType();

                return pType;
            }
        }

        private static DeviceType GetDeviceType()
        {
            try
            {
                IntPtr libGpio = GpioTDX.Gpio_Init(null);
                GpioTDX.Gpio_Open(libGpio);

                GpioTDX.uIo ui = new GpioTDX.uIo();
                ui.Gpio.nr = 0xdc;
                ui.Gpio.tp = 0x10;
                // A high level maps to PRIVITEC100 and anything else to PRIVITEC50. PRIVITEC120 is
                // never produced here.
                pType = (GpioTDX.Gpio_GetLevel(libGpio, ui) == GpioTDX.tIoLevel.ioHigh) ? DeviceType.PRIVITEC100 : DeviceType.PRIVITEC50;

                GpioTDX.Gpio_Close(libGpio);
                GpioTDX.Gpio_Deinit(libGpio);
            }
            catch
            {
                // Any failure, such as the native GPIO library being unavailable, yields UNKNOWN,
                // which is then cached.
                pType = DeviceType.UNKNOWN;
            }

            return pType;
        }
    }
}
