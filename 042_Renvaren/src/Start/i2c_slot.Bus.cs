using System;

namespace Start
{
	/// <summary>
	/// Register access to the option cards of the expansion slots, on the slot bus I2C2 where the
	/// slot scan finds them (OptManager.SlotScan): a write of the register number sets the card's
	/// register pointer, a read then returns the bytes from there, a write of the register number
	/// followed by data stores them. Words and floats are kept low byte first.
	/// </summary>
	public partial class i2c_slot
	{
		/// <summary>
		/// Bus address of the card in slot 1-3.
		/// </summary>
		public byte addr_exp(int n_slot)
		{
			return (byte)((int)i2c_slot_address.SLOT1_I2C_ADDRESS + n_slot - 1);
		}

		/// <summary>
		/// Writes the register number and, when rx is given, reads n bytes back; else sends n bytes
		/// of tx after it. Returns 1 when the card acknowledged every transfer, else 0.
		/// </summary>
		private unsafe int transfer(byte addr, byte reg, byte[] tx, byte[] rx, int n)
		{
			byte[] cmd = new byte[1 + (tx == null ? 0 : n)];
			cmd[0] = reg;
			if (tx != null)
				Array.Copy(tx, 0, cmd, 1, n);
			IntPtr pIc = GpioTDX.I2c_Init("I2C2");
			GpioTDX.I2c_SetConfigInt(pIc, "SlaveAddrSize", 7, GpioTDX.TdxCommon.ParamStorageType.StoreVolatile);
			GpioTDX.I2c_SetConfigInt(pIc, "RegisterAddrSize", 0, GpioTDX.TdxCommon.ParamStorageType.StoreVolatile);
			bool ok = GpioTDX.I2c_Open(pIc);
			GpioTDX.I2c_SetConfigInt(pIc, "BitRateHz", 400000, GpioTDX.TdxCommon.ParamStorageType.StoreVolatile);
			GpioTDX.I2c_SetConfigInt(pIc, "SlaveAddr", addr, GpioTDX.TdxCommon.ParamStorageType.StoreVolatile);
			fixed (byte* pCmd = cmd)
			{
				ok = ok && GpioTDX.I2c_Write(pIc, (IntPtr)pCmd, (uint)cmd.Length) == cmd.Length;
			}
			if (ok && rx != null)
			{
				fixed (byte* pRx = rx)
				{
					ok = GpioTDX.I2c_Read(pIc, (IntPtr)pRx, (uint)n) == n;
				}
			}
			GpioTDX.I2c_Close(pIc);
			GpioTDX.I2c_Deinit(pIc);
			return ok ? 1 : 0;
		}

		public int I2CReadByte(byte addr, byte reg, byte[] buf)
		{
			return transfer(addr, reg, null, buf, 1);
		}

		public int I2CReadMultipleByte(byte addr, byte reg, byte[] buf, int n)
		{
			return transfer(addr, reg, null, buf, n);
		}

		public int I2CWriteMultipleByte(byte addr, byte reg, byte[] buf, int n)
		{
			return transfer(addr, reg, buf, null, n);
		}

		/// <summary>
		/// Unsigned 16-bit register of the card in slot n_slot; -1 when the read fails.
		/// </summary>
		public int read_word_reg(int n_slot, byte reg)
		{
			byte[] b = new byte[2];
			return I2CReadMultipleByte(addr_exp(n_slot), reg, b, 2) == 1 ? BitConverter.ToUInt16(b, 0) : -1;
		}

		public int read_signed_word_reg(int n_slot, byte reg)
		{
			byte[] b = new byte[2];
			return I2CReadMultipleByte(addr_exp(n_slot), reg, b, 2) == 1 ? BitConverter.ToInt16(b, 0) : 0;
		}

		public float read_float_reg(int n_slot, byte reg)
		{
			byte[] b = new byte[4];
			return I2CReadMultipleByte(addr_exp(n_slot), reg, b, 4) == 1 ? BitConverter.ToSingle(b, 0) : 0;
		}

		public bool write_word_reg(int n_slot, byte reg, decimal value)
		{
			return I2CWriteMultipleByte(addr_exp(n_slot), reg, BitConverter.GetBytes((ushort)(int)value), 2) == 1;
		}

		public bool write_float_reg(int n_slot, byte reg, decimal value)
		{
			return I2CWriteMultipleByte(addr_exp(n_slot), reg, BitConverter.GetBytes((float)value), 4) == 1;
		}
	}
}
