using System;
using System.Runtime.InteropServices;

namespace Start
{
	/// <summary>
	/// Summary description for option_io.	
	/// </summary>
	internal class option_io
	{
		// IO per l'accesso alle linee di output della CPLD
		private uint IOCTL_CPLD_SET_VALUE = CTL_CODE(FILE_DEVICE_UNKNOWN, 2150, METHOD_BUFFERED, FILE_ANY_ACCESS);
		/// <summary>
		/// Each code packs device type, access, function and method through CTL_CODE; for example
		/// function 2151 gives (0x22 &lt;&lt; 16) | (2151 &lt;&lt; 2) = 0x22219C.
		/// </summary>
		private uint IOCTL_CPLD_GET_VALUE = CTL_CODE(FILE_DEVICE_UNKNOWN, 2151, METHOD_BUFFERED, FILE_ANY_ACCESS);
		private uint IOCTL_CPLD_ACQUIRE = CTL_CODE(FILE_DEVICE_UNKNOWN, 2152, METHOD_BUFFERED, FILE_ANY_ACCESS);
		private uint IOCTL_CPLD_RELEASE = CTL_CODE(FILE_DEVICE_UNKNOWN, 2153, METHOD_BUFFERED, FILE_ANY_ACCESS);
		/// <summary>
		/// Get/SetFreeStatus
		/// </summary>
		private uint IOCTL_CPLD_GET_FREE_STATUS = CTL_CODE(FILE_DEVICE_UNKNOWN, 2154, METHOD_BUFFERED, FILE_ANY_ACCESS);
		private uint IOCTL_CPLD_GET_DRIVER_IFC = CTL_CODE(FILE_DEVICE_UNKNOWN, 2155, METHOD_BUFFERED, FILE_ANY_ACCESS);

		/// <summary>
		/// GPIO codes go to the GIO1: handle (hGpio); the CPLD codes above go to CIO1: (hCpld).
		/// </summary>
		private uint IOCTL_GPIO_SET_VALUE = CTL_CODE(FILE_DEVICE_UNKNOWN, 2072, METHOD_BUFFERED, FILE_ANY_ACCESS);
		private uint IOCTL_GPIO_GET_VALUE = CTL_CODE(FILE_DEVICE_UNKNOWN, 2073, METHOD_BUFFERED, FILE_ANY_ACCESS);

		#region Mappa logica dispositivi
		/// <summary>
		/// Mappatura linee logiche output LCD
		/// </summary>
		public enum cpld_out : uint
		{
			/// <summary>OUT 1 </summary>
			OUT1 = 3,
			/// <summary>OUT 2 </summary>
			OUT2,
			/// <summary>Enable I2C Slot 0 </summary>
			EN_I2C_SLOT0 = 5,
			/// <summary>Enable I2C Slot 1</summary>
			EN_I2C_SLOT1 = 6,
			/// <summary>Enable I2C Slot 2 </summary>
			EN_I2C_SLOT2 = 7,
			/// <summary>Enable I2C Slot 3 </summary>
			EN_I2C_SLOT3 = 8,
			/// <summary>
			/// The number, not the name, is what the driver receives as dwGpioNum.
			/// </summary>
			LCD_CPLD_VDDEN = 9,
			LCD_BUFF_OE_NEG = 10,
			LCD_GRAY_ON_OFF = 11,
			LCD_CPLD_LAMP_ON = 12,
			DISPL_N21V_SHDOWN = 13,
			BUZZER = 17,
		};

		/// <summary>
		/// Mappatura linee logiche output I2C Slot di espansione x
		/// </summary>
		public enum dac_address : byte
		{
			DAC_DIMMING_INVERTER = 0x18,
			/// <summary>
			/// 26 is decimal (0x1A), unlike its hex neighbours.
			/// </summary>
			DAC_BRIGHT_LCD_STN = 26,
			DAC_LED_BACKLIGHT = 0x4C,
		};

		/// <summary>
		/// Mappatura linee logiche input CPLD
		/// </summary>
		public enum cpld_in : uint
		{
			/// <summary>IN 1 </summary>
			IN1 = 22,
			/// <summary>IN 2 </summary>
			IN2 = 23,
		};

		/// <summary>
		/// Values are driver line numbers passed as dwGpioNum; the order of the list has no
		/// meaning.
		/// </summary>
		public enum gpio_line : uint
		{
			UART4_RS232_EN_L = 103,
			UART4_RS485_TX_EN_H = 101,
			UART4_RS485_RX_EN_L = 106,
			UART4_TTL_BIL_EN_L = 87,
			INPUT_KEY_CALIB = 102,
			IRQ_SLOT_12 = 104,
			IRQ_SLOT_23 = 12,
			IRQ_SLOT_13 = 52,
			IRQ_EXT_KEYBD = 100,
		};
		#endregion

		#region Struct e enum per IO
#pragma warning disable 1591

		/// <summary>
		/// Valori di output della CPLD
		/// </summary>
		public enum CPLD_VALUE
		{
			/// <summary>Valore di output basso </summary>
			CPLD_LOW,
			/// <summary>Valore di output alto </summary>
			CPLD_HIGH,
		}

		//definizione della struct utilizzata per l'ioctl
		/// <summary>
		/// Input/Output ioctl structure used by the <see cref="option_io"/> methods
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
			public struct stato
		{
			/// <summary>
			/// Numero corrispondente alla linea di input/output
			/// </summary>
			public uint dwGpioNum;

			/// <summary>
			/// Valore della linea ( alta/bassa )
			/// </summary>
			public CPLD_VALUE Val;
		}

		/// <summary>
		/// Direzione delle linee per GPIO
		/// </summary>
		public enum GPIO_DIRECTION
		{
			GPIO_INPUT,		// Digital input
			GPIO_OUTPUT,	// Digital output
		}

		/// <summary>
		/// Valori per le linee come input/output su GPIO
		/// </summary>
		public enum GPIO_VALUE
		{
			GPIO_LOW,		// Digital low
			GPIO_HIGH,		// Digital high
		}

		//definizione della struct utilizzata per l'ioctl
		/// <summary>
		/// Input/Output ioctl structure for GPIO
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct statoGpio
		{
			/// <summary>
			/// Numero corrispondente alla linea di input/output
			/// </summary>
			public uint dwGpioNum;

			/// <summary>
			/// GPIO direction (input o output)
			/// </summary>
			public GPIO_DIRECTION Dir;

			/// <summary>
			/// Valori per le linee come input
			/// </summary>
			public GPIO_VALUE Val;
		}
#pragma warning restore 1591

		#endregion Struct e enum per IO

		#region Gestione output su GPIO e CPLD con ioctl
		#region Funzioni di gestione output su GPIO e CPLD
		/// <summary>
		/// Function to turn backlight ON.
		/// </summary>
		public void backlight_on()
		{
			// This reads the backing field, while backlight_off goes through the dac_enable
			// property; both reach the same value.
			set_output_cpld(_dac_enable, 1);
			// A zero dac_enable2 means there is no second enable line: cpld_out has no member with
			// value 0, so the default marks it unset.
			if (dac_enable2 != 0)
			{
				set_output_cpld(dac_enable2, 1);
			}
		}

		/// <summary>
		/// Function to turn backlight OFF
		/// </summary>
		public void backlight_off()
		{
			set_output_cpld(dac_enable, 0);
			if (dac_enable2 != 0)
			{
				set_output_cpld(dac_enable2, 0);
			}
		}
		/// <summary>
		/// Check input value, if any - backlight is present
		/// </summary>
		/// <returns>is backlight connected</returns>
		public bool test_backlight()
		{
			// Reads back the output latch of dac_enable: true only when the driver reports 1.
			return this.test_output_cpld(dac_enable);
		}

		/// <summary>
		/// Function to turn display ON
		/// </summary>
		public void display_on()
		{
			// The supply goes on first, then the buffer outputs; LCD_BUFF_OE_NEG is written 0 to
			// enable, so it is active low.
			set_output_cpld(cpld_out.LCD_CPLD_VDDEN, 1);
			set_output_cpld(cpld_out.LCD_BUFF_OE_NEG, 0);
		}

		/// <summary>
		/// Function to turn display OFF
		/// </summary>
		public void display_off()
		{
			// This is the exact reverse of display_on: buffer outputs are disabled before the
			// supply is removed. Keep the two sequences mirrored.
			set_output_cpld(cpld_out.LCD_BUFF_OE_NEG, 1);
			set_output_cpld(cpld_out.LCD_CPLD_VDDEN, 0);
		}

		/// <summary>
		/// Funzione per settare un output su CPLD
		/// </summary>
		/// <param name="line">numero CPLD corrispondente alla linea di output</param>
		/// <param name="cond">valore da settare</param>
		public void set_output_cpld(cpld_out line, byte cond)
		{
			int param_dimension = 0;
			stato mystato;
			// Any nonzero cond drives the line high.
			mystato.dwGpioNum = (uint)line;
			if (cond != 0)
				mystato.Val = CPLD_VALUE.CPLD_HIGH;
			else
				mystato.Val = CPLD_VALUE.CPLD_LOW;

			try
			{
				// The struct is marshalled into unmanaged memory only to copy its bytes into a
				// managed array, because DeviceIoControlCE takes byte[]. stato is two 4-byte
				// fields (8 bytes), and its layout must match the driver's.
				IntPtr inptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(mystato));
				Marshal.StructureToPtr(mystato, inptr, false);
				byte[] inbuffer = new byte[Marshal.SizeOf(mystato)];
				Marshal.Copy(inptr, inbuffer, 0, Marshal.SizeOf(mystato));
				// Nothing reaches the caller: the return value is not examined and the catch below
				// drops any exception.
				DeviceIoControlCE((int)hCpld, (int)IOCTL_CPLD_SET_VALUE, inbuffer, Marshal.SizeOf(mystato), null, 0, ref param_dimension, IntPtr.Zero);
				Marshal.FreeCoTaskMem(inptr);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Funzione per leggere un input da CPLD
		/// </summary>
		/// <param name="nlin">numero CPLD corrispondente alla linea di input</param>
		/// <returns>Valore dell'input loggico</returns>
		public bool test_input_cpld(cpld_in nlin)
		{
			int param_dimension = 0;
			// The request carries only the line number as a 32-bit int, not the stato struct.
			int inlog = (int)nlin;
			CPLD_VALUE stauscita = CPLD_VALUE.CPLD_LOW;

			IntPtr outptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(stauscita));
			IntPtr inptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(inlog));
			Marshal.WriteInt32(inptr, inlog);
			byte[] inbuffer = new byte[Marshal.SizeOf(inlog)];
			byte[] outbuffer = new byte[Marshal.SizeOf(stauscita)];
			Marshal.Copy(inptr, inbuffer, 0, Marshal.SizeOf(inlog));

			DeviceIoControlCE((int)hCpld, (int)IOCTL_CPLD_GET_VALUE, inbuffer, Marshal.SizeOf(inlog), outbuffer, Marshal.SizeOf(stauscita), ref param_dimension, IntPtr.Zero);

			//Test value read
			Marshal.Copy(outbuffer, 0, outptr, Marshal.SizeOf(stauscita));
			// This is inverted against test_output_cpld: an input reads true when the driver
			// reports 0 (CPLD_LOW), so a reply left at zero also reads as true.
			if (Marshal.ReadInt32(outptr) == 0)
			{
				Marshal.FreeCoTaskMem(outptr);
				Marshal.FreeCoTaskMem(inptr);
				return true;
			}
			else
			{
				Marshal.FreeCoTaskMem(outptr);
				Marshal.FreeCoTaskMem(inptr);
				return false;
			}

		}

		/// <summary>
		/// Funzione per leggere un output di CPLD
		/// </summary>
		/// <param name="nlin">numero CPLD corrispondente alla linea di output</param>
		/// <returns>Valore dell'output loggico</returns>
		public bool test_output_cpld(cpld_out nlin)
		{
			int param_dimension = 0;
			int inlog = (int)nlin;
			CPLD_VALUE stauscita = CPLD_VALUE.CPLD_LOW;

			IntPtr outptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(stauscita));
			IntPtr inptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(inlog));
			Marshal.WriteInt32(inptr, inlog);
			byte[] inbuffer = new byte[Marshal.SizeOf(inlog)];
			byte[] outbuffer = new byte[Marshal.SizeOf(stauscita)];
			Marshal.Copy(inptr, inbuffer, 0, Marshal.SizeOf(inlog));

			DeviceIoControlCE((int)hCpld, (int)IOCTL_CPLD_GET_VALUE, inbuffer, Marshal.SizeOf(inlog), outbuffer, Marshal.SizeOf(stauscita), ref param_dimension, IntPtr.Zero);

			//Test value read
			Marshal.Copy(outbuffer, 0, outptr, Marshal.SizeOf(stauscita));
			// Unlike test_input_cpld, true means the driver reported 1 (CPLD_HIGH); any other
			// reply, including a zero buffer, is false.
			if (Marshal.ReadInt32(outptr) == 1)
			{
				Marshal.FreeCoTaskMem(outptr);
				Marshal.FreeCoTaskMem(inptr);
				return true;
			}
			else
			{
				Marshal.FreeCoTaskMem(outptr);
				Marshal.FreeCoTaskMem(inptr);
				return false;
			}
		}

		/// <summary>
		/// Funzione per settare un output su GPIO
		/// </summary>
		/// <param name="line">numero GPIO corrispondente alla linea di output</param>
		/// <param name="cond">valore da settare (high per GPIO_HIGH, low per GPIO_LOW)</param>
		public void set_output_gpio(gpio_line line, byte cond)
		{
			int param_dimension = 0;
			statoGpio mystato;
			// Every set also sends GPIO_OUTPUT, so writing a line configures it as an output.
			// statoGpio is three 4-byte fields (12 bytes).
			mystato.Dir = GPIO_DIRECTION.GPIO_OUTPUT;
			mystato.dwGpioNum = (uint)line;
			if (cond != 0)
				mystato.Val = GPIO_VALUE.GPIO_HIGH;
			else
				mystato.Val = GPIO_VALUE.GPIO_LOW;

			try
			{
				IntPtr inptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(mystato));
				Marshal.StructureToPtr(mystato, inptr, false);
				byte[] inbuffer = new byte[Marshal.SizeOf(mystato)];
				Marshal.Copy(inptr, inbuffer, 0, Marshal.SizeOf(mystato));
				DeviceIoControlCE((int)hGpio, (int)IOCTL_GPIO_SET_VALUE, inbuffer, Marshal.SizeOf(mystato), null, 0, ref param_dimension, IntPtr.Zero);
				Marshal.FreeCoTaskMem(inptr);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Funzione per leggere un input da GPIO
		/// </summary>
		/// <param name="line">numero GPIO corrispondente alla linea di input</param>
		/// <returns>Valore dell'input logico (1 per high, 0 per low)</returns>
		public bool test_input_gpio(gpio_line line)
		{
			int param_dimension = 0;
			int inlog = (int)line;
			GPIO_VALUE stauscita = GPIO_VALUE.GPIO_LOW;

			IntPtr outptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(stauscita));
			IntPtr inptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(inlog));
			Marshal.WriteInt32(inptr, inlog);
			byte[] inbuffer = new byte[Marshal.SizeOf(inlog)];
			byte[] outbuffer = new byte[Marshal.SizeOf(stauscita)];
			Marshal.Copy(inptr, inbuffer, 0, Marshal.SizeOf(inlog));

			DeviceIoControlCE((int)hGpio, (int)IOCTL_GPIO_GET_VALUE, inbuffer, Marshal.SizeOf(inlog), outbuffer, Marshal.SizeOf(stauscita), ref param_dimension, IntPtr.Zero);

			//Test value read
			Marshal.Copy(outbuffer, 0, outptr, Marshal.SizeOf(stauscita));
			// Unlike test_input_cpld this is not inverted: only a reply of 1 (GPIO_HIGH) gives
			// true.
			if (Marshal.ReadInt32(outptr) == 1)
			{
				Marshal.FreeCoTaskMem(outptr);
				Marshal.FreeCoTaskMem(inptr);
				return true;
			}
			else
			{
				Marshal.FreeCoTaskMem(outptr);
				Marshal.FreeCoTaskMem(inptr);
				return false;
			}
		}


		#endregion Funzioni di gestione output su GPIO e CPLD

		#region Gestione ioctl
		private const uint CREATE_NEW = 1;
		private const uint CREATE_ALWAYS = 2;
		private const uint OPEN_EXISTING = 3;
		private const uint OPEN_ALWAYS = 4;
		private const uint TRUNCATE_EXISTING = 5;
		/// <summary>
		///Opens a file or device for reading. It is similar to GENERIC_READ. 
		///For Windows CE 5.0-based platforms files other than @FILE will use KernelIoControl to send the 
		///specified control code to the device driver in the kernel. Kernel mode drivers use this to 
		///implement a custom interface.
		///Note that device drivers do not have to enforce this restriction. 
		///For Microsoft Windows NT®-based platforms
		/// </summary>
		private const uint OPEN_FOR_LOADER = 6;

		private const int INVALID_HANDLE_VALUE = (-1);

		private const uint FILE_DEVICE_UNKNOWN = 0x00000022;
		private const uint FILE_DEVICE_HAL = 0x00000101;
		private const uint FILE_DEVICE_CONSOLE = 0x00000102;
		private const uint FILE_DEVICE_PSL = 0x00000103;

		private const uint METHOD_BUFFERED = 0;
		// file will be accessed using buffered I/O
		private const uint METHOD_IN_DIRECT = 1;
		// file will be accessed using direct memory access (DMA) for drivers that support DMA
		private const uint METHOD_OUT_DIRECT = 2;
		// file will be accessed using direct memory access
		private const uint METHOD_NEITHER = 3;
		// neither buffered nor direct memory access will be used, The I/O control code will need to validate the buffers themselves. 
		private const uint FILE_ANY_ACCESS = 0;
		private const uint FILE_READ_ACCESS = 1;
		private const uint FILE_WRITE_ACCESS = 2;

		/// <summary>
		/// IOCTL IOCTL index used by the <see cref="option_io"/> methods on 1010x series
		/// </summary>
		private const uint CPLD_IOCTL_INDEX = 0x00000860;              // = 2144

		#region Codici di ritorno delle funzioni
		private const uint CPLD_NOT_AVAILABLE = 10;
		private const uint GPIO_IOCTL_INDEX = 0x00000810;              // = 2064
		private const uint GPIO_NOT_AVAILABLE = 10;
		#endregion Codici di ritorno delle funzioni

		internal static option_io Instance
		{
			get { return instance; }
		}

		/// <summary>
		/// This is created during type initialization and held by a static field. The instance and
		/// the handles it opens therefore live as long as the application domain, and its finalizer
		/// cannot run before then.
		/// </summary>
		static private readonly option_io instance = new option_io();


		/// <summary>
		/// Bit layout: DeviceType from bit 16, Access in bits 14-15, Function in bits 2-13, Method
		/// in bits 0-1. Function must stay below 4096 or it spills into the Access bits.
		/// </summary>
		private static uint CTL_CODE(uint DeviceType, uint Function,
			  uint Method, uint Access)
		{
			return (DeviceType << 16) | (Access << 14)
			  | (Function << 2) | Method;
		}

		/// <summary>
		/// DAC address
		/// </summary>
		public dac_address dac_addr
		{
			get => _dac_addr;
			set => _dac_addr = value;
		}

#pragma warning disable 1591

		/// <summary>
		/// Wrapping function for the ioControl many (other) commands used by the option_io class.
		/// </summary>
		/// <param name="hDevice">Specifies a handle to the device on which the operation is 
		///     to be performed. This is not an Microsoft® Win32® handle. An application can 
		///     acquire a valid device handle through the Windows CE CreateFile function.</param>
		/// <param name="dwIoControlCode">Specifies the control code for the operation. 
		///     This value identifies the specific operation to be performed.</param>
		/// <param name="lpInBuffer">Pointer to a buffer that contains the data required to
		///     perform the operation. The format of this data depends on the value of the dwIoControlCode
		///     parameter. This parameter can be NULL if dwIoControlCode specifies an operation that does not
		///     require input data.</param>
		/// <param name="nInBufferSize">Specifies the size, in bytes, of the buffer pointed
		///     to by lpInBuffer.</param>
		/// <param name="lpOutBuffer">Pointer to a buffer that receives the operation's 
		///     output data. The format of this data depends on the value of the dwIoControlCode
		///     parameter. This parameter can be NULL if dwIoControlCode specifies an operation that 
		///     does not produce output data.</param>
		/// <param name="nOutBufferSize">Specifies the size, in bytes, of the buffer pointed
		///     to by lpOutBuffer.</param>
		/// <param name="lpBytesReturned">Pointer to a 32-bit variable that receives the 
		///     size, in bytes, of the data stored into the buffer pointed to by lpOutBuffer.
		///     This parameter must not be NULL, even if the lpOutBuffer parameter is NULL.</param>
		/// <param name="lpOverlapped">
		///     This parameter is for combatibility only. This function ignors this parameter.</param>
		/// <returns> If the operation completes successfully, this function 
		///     returns TRUE. Otherwise, the function returns FALSE.</returns>
		[DllImport("coredll.dll", EntryPoint = "DeviceIoControl", SetLastError = true)]
		internal static extern int DeviceIoControlCE(
				 int hDevice,
		[MarshalAs(UnmanagedType.U4)] int dwIoControlCode,
		[In, MarshalAs(UnmanagedType.LPArray)] byte[] lpInBuffer,
		   [MarshalAs(UnmanagedType.I4)] int nInBufferSize,
		   [Out, MarshalAs(UnmanagedType.LPArray)] byte[] lpOutBuffer,
		   [MarshalAs(UnmanagedType.I4)] int nOutBufferSize,
		   [MarshalAs(UnmanagedType.U4)] ref int lpBytesReturned,
		   IntPtr lpOverlapped
		);
		[DllImport("coredll", SetLastError = true)]
		private static extern IntPtr CreateFile(string lpFileName, uint dwDesiredAccess,
		  uint dwShareMode,
		  IntPtr lpSecurityAttributes,
		  uint dwCreationDisposition,
		  uint dwFlagsAndAttributes,
		  IntPtr hTemplateFile);

		[DllImport("coredll", SetLastError = true)]
		private static extern uint CloseHandle(IntPtr device);

#pragma warning restore 1591

		#endregion Gestione ioctl
		#endregion

		#region Accessors to locals
		/// <summary>
		/// Enable for DAC
		/// </summary>
		public cpld_out dac_enable
		{
			get
			{
				return (_dac_enable);
			}
			set
			{
				_dac_enable = value;
			}
		}
		/// <summary>
		/// Enable for DAC 2 (if used)
		/// </summary>
		public cpld_out dac_enable2
		{
			get
			{
				return (_dac_enable2);
			}
			set
			{
				_dac_enable2 = value;
			}
		}
		/// <summary>
		/// Crea un HANDLE per CPLD
		/// </summary>
		public IntPtr hCpld
		{
			get
			{
				// The handle is opened lazily on first use. A failed CreateFile returns
				// INVALID_HANDLE_VALUE, which leaves the field at -1, so the next access tries
				// again.
				if (phCpld.ToInt32() == INVALID_HANDLE_VALUE)
				{
					phCpld = CreateFile("CIO1:", 0, 0, IntPtr.Zero, OPEN_ALWAYS, 0, IntPtr.Zero);
				}
				return phCpld;
			}
		}
		#endregion Accessors to locals

		#region Locals
		/// <summary>
		/// These are public fields behind dac_addr, dac_enable and dac_enable2; writing either the
		/// field or the property changes the same value.
		/// </summary>
		public dac_address _dac_addr;
		public cpld_out _dac_enable;
		public cpld_out _dac_enable2;
		/// <summary>
		/// Distruttore della classe
		/// </summary>
		~option_io()
		{
			// close CPLD device driver
			if (phCpld.ToInt32() != INVALID_HANDLE_VALUE)
			{
				CloseHandle(phCpld);
			}
			// close GPIO device driver
			if (phGpio.ToInt32() != INVALID_HANDLE_VALUE)
			{
				CloseHandle(phGpio);
			}
		}
		/// <summary>
		/// Both handles start as INVALID_HANDLE_VALUE. The getters then open the drivers on first
		/// use, and the finalizer skips any handle that was never opened.
		/// </summary>
		private IntPtr phGpio = (IntPtr)INVALID_HANDLE_VALUE;
		private IntPtr phCpld = (IntPtr)INVALID_HANDLE_VALUE;

		/// <summary>
		/// Crea un HANDLE per GPIO
		/// </summary>
		public IntPtr hGpio
		{
			get
			{
				if (phGpio.ToInt32() == INVALID_HANDLE_VALUE)
				{
					phGpio = CreateFile("GIO1:", 0, 0, IntPtr.Zero, OPEN_ALWAYS, 0, IntPtr.Zero);
				}
				return phGpio;
			}
		}
		#endregion Locals
	}
}
