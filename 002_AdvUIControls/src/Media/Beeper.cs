using System.Runtime.InteropServices;

#if DORTETOR
namespace DorteTor.AdvUIControls.Media
#else
namespace AdvUIControls.Media
#endif
{
    /// <summary>
    /// Class for simple work with buzzer on device.
    /// </summary>
    public class Beeper
    {
        /// <summary>
        /// Plays a tone on the buzzer for a specified amount of time
        /// </summary> 
        /// <param name="ms">Duration of the sound in milliseconds</param>  
        [DllImport("frameworklib.dll", SetLastError = true)]
        static extern void BuzzerPlay(int ms);

        /// <summary>
        /// Plays a variable tone on the buzzer for a specified amount of time
        /// </summary> 
        /// <param name="ms">Duration of the sound in milliseconds</param>  
        /// <param name="freq">Frequency in hertz; the valid range is 1221 to 5000000 Hz. If the value of 0 is provided, the device's default frequency is used</param>
        /// <param name="dutyPerc"> duty cycle; the valid range is 0 to 100 percent. If WM_DEVICE_DEFAULT is provided, the device's default duty cycle is used</param> 
        [DllImport("frameworklib.dll", SetLastError = true)]
        static extern void BuzzerPlay2(int ms, uint freq, uint dutyPerc);

        /// <summary>
        /// Activates the buzzer with a constant sound at the device's default sounding frequency and duty cycle.
        /// To stop the buzzer, use the ResetBuzzer() call
        /// </summary> 
        [DllImport("frameworklib.dll", SetLastError = true)]
        static extern void SetBuzzer();
        
        /// <summary>
        /// Stops the buzzer. The default sound frequency and cycle are activated
        /// </summary> 
        [DllImport("frameworklib.dll", SetLastError = true)]
        static extern void ResetBuzzer();

        /// <summary>
        /// Lock object for the Instance getter.
        /// </summary>
        private static object pSyncObject = new object();
        /// <summary>
        /// Created once when the class loads. There is no public constructor, but the default one
        /// stays usable, so other instances can still be made.
        /// </summary>
        private static readonly Beeper instance = new Beeper();

        /// <summary>
        /// True to enable beeper.
        /// </summary>
        public bool Enabled = false;

        /// <summary>
        /// Plays a tone on the buzzer for a specified amount of time.
        /// </summary>
        public void Play()
        {
            // Short 20 ms tone at 4000 Hz with a 40 percent duty cycle. It is silent while Enabled
            // is false.
            if (Enabled)
                BuzzerPlay2(20, 4000, 40);
        }

        /// <summary>
        /// Constant sound on the buzzer.
        /// <seealso cref="Media.Beeper.Reset"/>
        /// </summary> 
        public void Set()
        {
            // After Enabled is set to false, Reset is ignored as well, so a sound started with Set
            // can keep playing.
            if (Enabled)
                SetBuzzer();
        }

        /// <summary>
        /// End constant sound on the buzzer.
        /// </summary> 
        public void Reset()
        {
            if (Enabled)
                ResetBuzzer();
        }

        /// <summary>
        /// The Beeper singleton reference for device.
        /// </summary>
        public static Beeper Instance
        {
            get
            {
                lock (pSyncObject)
                {
                    return instance;
                }
            }
        }
    }
}
