/*
 * Reflection helpers that let the TestSoltarex tests call private handlers, read private fields
 * and construct internal classes by name from MainForm's assembly, plus a panel with a real window
 * and a GPIO pin setter. GetMethod by name finds both public and private, instance and static
 * members, so the name must not be overloaded.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using TestSoltarex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TestSoltarex.Tests
{
    /// <summary>Reaches the forms' private handlers and controls, as a click would.</summary>
    static class Reach
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, All).Invoke(o, args);
        }

        public static void Click(object form, string handler)
        {
            // Handlers receive a null sender and EventArgs.Empty, as a click with no source would
            // give them.
            Call(form, handler, null, EventArgs.Empty);
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, All).GetValue(o);
        }

        public static object New(string type, params object[] args)
        {
            // Types are found by name in the TestSoltarex namespace, and non-public constructors
            // count.
            return Activator.CreateInstance(typeof(MainForm).Assembly.GetType("TestSoltarex." + type), All, null, args, null);
        }

        /// <summary>A panel whose window exists, so the workers can Invoke on it.</summary>
        public static Panel Panel()
        {
            Form f = new Form();
            Panel p = new Panel();
            f.Controls.Add(p);
            f.CreateControl();
            // Reading Handle makes the panel create its window, which Invoke needs.
            IntPtr h = p.Handle;
            return p;
        }

        public static void Pin(int nr, gpioTDX.tIoLevel level)
        {
            gpioTDX.uIo io = new gpioTDX.uIo();
            io.Gpio.nr = (ushort)nr;
            // The pin number is set in a uIo, and the level is applied through a handle that
            // Gpio_Init(null) opens.
            gpioTDX.Gpio_SetLevel(gpioTDX.Gpio_Init(null), io, level);
        }
    }
}
