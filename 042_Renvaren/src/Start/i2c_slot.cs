using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Start
{
	/// <summary>
	/// Class to manage the PSL level I2C
	/// </summary>
	public partial class i2c_slot
	{
		/// <summary>
		/// AddressList
		/// </summary>
		public enum i2c_slot_address : byte
		{
			/// <summary>SLOT 1 I2C address </summary>
			SLOT1_I2C_ADDRESS = 0x70,
			/// <summary>SLOT 2 I2C address </summary>
			SLOT2_I2C_ADDRESS,
			/// <summary>SLOT 3 I2C address </summary>
			SLOT3_I2C_ADDRESS
		};

		/// <summary>
		/// Expansion board types
		/// </summary>
		public enum tipo_espansione
		{
			/// <summary>6 input 4 output option</summary>
			ESPANSIONE_6OUPUT_4INPUT = 0,   //CeIO v1.2
			/// <summary>Serial port option</summary>
			ESPANSIONE_SERIALE = 0x10,
			/// <summary>Wireless LAN board </summary>
			ESPANSIONE_HMS = 0x20,			//Modulo per Wireless Lan
			/// <summary>DAC_ADC_IMPCOUNT board: probably not used</summary>
			ESPANSIONE_DAC_ADC_IMPCOUNT = 0x40,
			/// <summary>Audio module</summary>
			ESPANSIONE_AUDIO = 0x80,
			/// <summary>Invalid option or no option</summary>
			INVALID_EXP = -1,
			/// <summary>12 output 8 input option</summary>
			ESPANSIONE_12OUTPUT_8INPUT = 0x30,   //CeIO v2.0
		}
		private const uint CPLD_IOCTL_INDEX_1010 = 0x00000850;              // = 2128
		private const uint CPLD_IOCTL_INDEX_XX50 = 0x00000860;              // = 2144

		private const uint CREATE_NEW = 1;
		private const uint CREATE_ALWAYS = 2;
		private const uint OPEN_EXISTING = 3;
		private const uint OPEN_ALWAYS = 4;
		private const uint TRUNCATE_EXISTING = 5;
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
		private const uint I2C_IOCTL_INDEX_1010 = 0x00000810;              // = 2064 
		private const uint I2C_IOCTL_INDEX_XX50 = 0x00000820;              // = 2080

		/// <summary>
		/// Mask for the expansion type read from the board
		/// </summary>
		private const byte TIPO_ESPANSIONE_MASK = 0xF0;

				#region Struct per IO I2C
#pragma warning disable 1591
		// definizione delle struct per I2C (funzione I2CTransact), SDHC
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public unsafe struct I2CTRANSACTION
		{
			/// <summary>
			/// Field order and types must match the driver's transaction structure. Sequential
			/// layout pads after mDeviceAddr, so inserting or reordering fields shifts every offset
			/// after it.
			/// </summary>
			public uint mTransactions;              // number of transactions to perform
			public uint mClkSpeed;                  // required clock speed to use
			public byte mDeviceAddr;                // 8 bit address of device
			public uint* mOpCode;                   // transaction op code (read or write)
			public uint* mBufferOffset;             // smartfx byte to start transaction, also will contain Read/write transaction start
			public uint* mTransLen;                 // data length to transfer
			public uint mErrorCode;                 // error code(triage)
			public byte* mBuffer;                   // word aligned data buffer
		};
#pragma warning restore 1591

#endregion
		/// <summary>
		/// Crea handle per i2c, se non previsto dalla versione
		/// </summary>
		public IntPtr hI2c
		{
			get
			{
				// This uses the same lazy open as hCpld and hGpio: a failed CreateFile leaves -1,
				// and the next access retries.
				if (phI2c.ToInt32() == INVALID_HANDLE_VALUE)
				{
					phI2c = CreateFile("I2C1:", 0, 0, IntPtr.Zero, OPEN_ALWAYS, 0, IntPtr.Zero);
				}
				return phI2c;
			}
		}

		/// <summary>
		/// There are two code sets for two driver variants, and their function numbers equal the
		/// index constants above (2064 = 0x810, 2080 = 0x820). Example: CTL_CODE(0x22, 2064, 0, 0)
		/// = 0x222040.
		/// </summary>
		private uint IOCTL_I2C_TRANSACT_1010 = CTL_CODE(FILE_DEVICE_UNKNOWN, 2064, METHOD_BUFFERED, FILE_ANY_ACCESS);
		private uint IOCTL_I2C_GET_DRIVER_IFC_1010 = CTL_CODE(FILE_DEVICE_UNKNOWN, 2065, METHOD_BUFFERED, FILE_ANY_ACCESS);

		private uint IOCTL_I2C_TRANSACT_XX50 = CTL_CODE(FILE_DEVICE_UNKNOWN, 2080, METHOD_BUFFERED, FILE_ANY_ACCESS);
		private uint IOCTL_I2C_GET_DRIVER_IFC_XX50 = CTL_CODE(FILE_DEVICE_UNKNOWN, 2081, METHOD_BUFFERED, FILE_ANY_ACCESS);

		static private readonly i2c_slot instance = new i2c_slot();
		private IntPtr phI2c = (IntPtr)INVALID_HANDLE_VALUE;

		/// <summary>
		/// Wrapping Function to call <see cref="DeviceIoControlCE(System.Int32,System.Int32,System.Byte[],System.Int32,System.Byte[],System.Int32,System.Int32@,System.IntPtr)"/>
		/// See that for explaination about parameters
		/// </summary>
		/// <param name="hDevice"></param>
		/// <param name="dwIoControlCode"></param>
		/// <param name="lpInBuffer"></param>
		/// <param name="nInBufferSize"></param>
		/// <param name="lpOutBuffer"></param>
		/// <param name="nOutBufferSize"></param>
		/// <param name="lpBytesReturned"></param>
		/// <param name="lpOverlapped"></param>
		/// <returns></returns>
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
		static private uint CTL_CODE(uint DeviceType, uint Function,
			  uint Method, uint Access)
		{
			return (DeviceType << 16) | (Access << 14)
			  | (Function << 2) | Method;
		}

		/// <summary>
		/// Clean Handle ad eventuali device aperti
		/// </summary>
		~i2c_slot()
		{
			if (phI2c.ToInt32() != INVALID_HANDLE_VALUE)
			{
				CloseHandle(phI2c);
			}
		}

		/// <summary>
		/// The index is the slot number minus 1. Until verifica_opzioni runs, every entry holds the
		/// default 0, which reads as ESPANSIONE_6OUPUT_4INPUT, not INVALID_EXP.
		/// </summary>
		private tipo_espansione[] option_card_type = new tipo_espansione[3];

		/// <summary>
		/// Tipo di espansione rilevato nello slot indicato
		/// </summary>
		/// <param name="n_slot">1-3 : identificativo dello slot</param>
		/// <returns>tipo rilevato, INVALID_EXP per slot non valido</returns>
		public tipo_espansione tipo_opzione(int n_slot)
		{
			// Slots are 1-based; 0, negatives and values above 3 give INVALID_EXP.
			if (n_slot > 0 && n_slot <= 3)
				return (option_card_type[n_slot - 1]);
			else
				return tipo_espansione.INVALID_EXP;
		}
		/// <summary>
		/// Verifica le opzioni per i due slot
		/// </summary>
		public void verifica_opzioni()
		{
			int contatore;
			// while no expansion card is detected, retry up to 5 times,
			// each time reading until two consecutive reads agree.
			for (int slot_loop = 0; slot_loop < 3; slot_loop++)
			{
				option_card_type[slot_loop] = Instance.get_option_card(slot_loop + 1);
				for (contatore = 0; contatore < 5 && option_card_type[slot_loop] == tipo_espansione.INVALID_EXP; contatore++)
				{
					tipo_espansione f1 = Instance.get_option_card(slot_loop + 1);	//rileva opzioni
					// There is no retry limit here: reading goes on until two successive reads
					// match, so a reading that never settles keeps this loop running.
					while (option_card_type[slot_loop] != f1)
					{
						option_card_type[slot_loop] = f1;
						f1 = Instance.get_option_card(slot_loop + 1);
					}
					// The pause ends every retry, including one that found a card. A slot that
					// stays empty therefore costs at least 5 × 500 = 2500 ms, and three empty
					// slots at least 7.5 s.
					Thread.Sleep(500);
				}
			}
		}


		/// <summary>
		/// Legge le opzioni effettive di espansione installate
		/// </summary>
		/// <param name="slot_no">1-3 : identificativo dello slot da testare</param>
		/// <returns>tipo_espansione : tipo riconosciuto e abilitato anche software
		/// NB: il test viene effettuato su un registro dell'espansione che non ha comunque senso per tutte le tipologie di espansione.</returns>
		private tipo_espansione get_option_card(int slot_no)
		{
			// Only register 0 is read, and out_data[0] holds its byte. A count of zero or less
			// means no data and maps to INVALID_EXP.
			byte[] out_data = new byte[40];
			switch (slot_no)
			{
				case 1:
					int dimension = I2CReadByte((byte)i2c_slot_address.SLOT1_I2C_ADDRESS, 0, out_data);
					// Only the upper nibble names the board: 0x35 becomes 0x30,
					// ESPANSIONE_12OUTPUT_8INPUT. An upper nibble with no enum member, such as
					// 0x50, is cast through rather than mapped to INVALID_EXP, and 0x00 reads as
					// ESPANSIONE_6OUPUT_4INPUT.
					if (dimension > 0)
						return (tipo_espansione)(out_data[0] & TIPO_ESPANSIONE_MASK);
					else
						return tipo_espansione.INVALID_EXP;
				case 2:
					int dimension2 = I2CReadByte((byte)i2c_slot_address.SLOT2_I2C_ADDRESS, 0, out_data);
					if (dimension2 > 0)
						return (tipo_espansione)(out_data[0] & TIPO_ESPANSIONE_MASK);
					else
						return tipo_espansione.INVALID_EXP;
				case 3:
					int dimension3 = I2CReadByte((byte)i2c_slot_address.SLOT3_I2C_ADDRESS, 0, out_data);
					if (dimension3 > 0)
						return (tipo_espansione)(out_data[0] & TIPO_ESPANSIONE_MASK);
					else
						return tipo_espansione.INVALID_EXP;
				default:
					break;
			}
			return tipo_espansione.INVALID_EXP;
		}

		#region Singleton Instance
		/// <summary>
		/// Istanza unica della classe
		/// </summary>
		public static i2c_slot Instance
		{
			get { return instance; }
		}
		#endregion Singleton Instance
	}
}
