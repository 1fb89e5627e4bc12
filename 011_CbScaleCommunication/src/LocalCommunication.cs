/*
 * Sends scale requests to a native core through a single call, RequestInfo, and turns the
 * fixed-size replies into strings, lists and dictionaries. Each public method fills a
 * COMMAND_STRUCT with a command type, an entry count and NUL-terminated name and value buffers,
 * then passes it to requestInfo. requestInfo looks up the scale's queue pair in pCommElements and
 * turns any native error code into an exception. The method then walks the reply buffers as runs
 * of NUL-terminated strings by advancing byte offsets. Empty or refused replies mostly raise
 * exceptions rather than return a status.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using CbCommunication;
using DorteTor.AdvUIControls;

namespace CbScaleCommunication
{
	abstract class LocalCommunication
	{
		#region Structures

		/// <summary>
		/// Uses sequential layout to match what the native side reads. The two byte arrays are
		/// fixed-length inline buffers, and every method here fills them with arrays of exactly
		/// pNameSize and pValueSize bytes. The bool is marshalled by default as a 4-byte Win32
		/// BOOL.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		protected struct COMMAND_STRUCT
		{
			public bool WeightBlock;
			public int CmdType;
			public int CmdNum;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = pNameSize)]
			public byte[] VarName;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = pValueSize)]
			public byte[] VarValue;
			public int Checksum;
		};

		/// <summary>
		/// The native call fills this in unmanaged memory and PtrToStructure copies it back.
		/// VarCounter is the number of NUL-terminated entries packed into the buffers.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		protected struct RESPONSE_STRUCT
		{
			public int VarCounter;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = pNameSize)]
			public byte[] VarName;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = pValueSize)]
			public byte[] VarValue;
			public int Checksum;
		};

		#endregion

		/// <summary>
		/// Shared by all calls on this instance. Indexing it by scale character creates that
		/// scale's queue pair on first use.
		/// </summary>
		protected CommunicationElements pCommElements = new CommunicationElements();

		#region Variables

		/// <summary>
		/// Passed unchanged as the write and read timeouts of every RequestInfo call.
		/// </summary>
		protected const int pWriteTimeout = 1000;
		protected const int pReadTimeout = 30000;
		/// <summary>
		/// Buffer sizes for names and values. stringToBytes keeps one byte for the terminator, so
		/// at most 199 and 399 characters fit.
		/// </summary>
		protected const int pNameSize = 200;
		protected const int pValueSize = 400;

		/// <summary>
		/// Command type codes placed in CmdType. requestInfo also uses them to choose the prefix of
		/// its error messages.
		/// </summary>
		const int pCommandTypeRead = 0;
		const int pCommandTypeWrite = 1;
		const int pCommandTypeExecute = 2;
		const int pCommandTypeTest = 3;
		const int pCommandTypeGetParameter = 4;
		const int pCommandTypeSetParameter = 5;
		const int pCommandTypeSystemOperation = 7;
		#endregion

		#region Native Call

		[System.Runtime.InteropServices.DllImport("NativeCore.dll", EntryPoint = "RequestInfo")]
		static extern int RequestInfo(int hWriteQueue, int hReadQueue, COMMAND_STRUCT command, IntPtr response, int size, int WriteTimeout, int ReadTimeout);

		#endregion

		#region Read Functions (Observation)

		/// <summary>
		/// Read the multiple attribute internal
		/// </summary>
		/// <param name="scale"></param>
		/// <param name="Parameters"></param>
		/// <returns></returns>
		public Dictionary<string, string> ReadMultiValues(char scale, List<ScaleProperties.ScalesPropertiesType> Parameters)
		{
			// Every requested name goes into a single VarName buffer, each followed by NUL, and
			// CmdNum is set to the count. The whole list must therefore fit in 199 characters, or
			// stringToBytes throws.
			COMMAND_STRUCT send = new COMMAND_STRUCT();
			RESPONSE_STRUCT reply = new RESPONSE_STRUCT();
			Dictionary<string, string> ret = new Dictionary<string, string>();
			string request = string.Empty;

			//Create the string to read all the parameters
			foreach (ScaleProperties.ScalesPropertiesType type in Parameters)
			{
				request += ScaleProperties.ConvertEnum(type) + NUL;
			}
			send.WeightBlock = true;
			send.CmdType = pCommandTypeRead;
			send.CmdNum = Parameters.Count;
			send.VarName = stringToBytes(request, pNameSize);
			send.VarValue = new byte[pValueSize];
			//Call for the command send
			reply = requestInfo(scale, send);

			// x walks the reply names and z walks the reply values. An entry with an empty name
			// takes its key from the request list at the same index, so those replies follow
			// request order. Because x does not advance on an empty name, every later entry also
			// reads an empty name. Example: request [A, B], a names buffer starting with 0 and
			// values 12.5\0 3.0\0 give {A: 12.5, B: 3.0}, with z going 0, 5, 9. A repeated key
			// makes Dictionary.Add throw.
			int i = 0, x = 0, z = 0;
			for (; i < reply.VarCounter; i++)
			{
				string Param = bytesToString(reply.VarName, x);
				string Value = bytesToString(reply.VarValue, z);
				//Weight data
				if (String.IsNullOrEmpty(Param))
				{
					ret.Add(ScaleProperties.ConvertEnum(Parameters[i]), Value);
				}
				// Normal/Status word data
				else
				{
					ret.Add(Param, Value);
					x += Param.Length + 1;
				}
				z += Value.Length + 1;
			}
			// A reply with no entries, including VarCounter 0, is treated as a failure.
			if (ret.Count == 0)
			{
				throw new Exception("Multi values return no values");
			}
			return ret;
		}

		/// <summary>
		/// Read the single attribute internal
		/// </summary>
		/// <param name="scale"></param>
		/// <param name="Parameter"></param>
		/// <returns></returns>
		public string GetValue(char scale, ScaleProperties.ScalesPropertiesType Parameter)
		{
			// GetListValue throws rather than return an empty list, so index 0 always exists here.
			List<String> ret = GetListValue(scale, Parameter);
			return ret[0];
		}

		public List<String> GetListValue(char scale, String Parameter)
		{
			COMMAND_STRUCT send = new COMMAND_STRUCT();
			List<String> ret = new List<string>();
			send.WeightBlock = false;
			send.CmdType = pCommandTypeRead;
			send.CmdNum = 1;
			send.VarName = stringToBytes(Parameter, pNameSize);
			send.VarValue = new byte[pValueSize];
			RESPONSE_STRUCT reply = requestInfo(scale, send);

			// Values are read back to back. For VarValue holding A\0BC\0 and VarCounter 2 the
			// result is [A, BC], with x going 0, 2, 5.
			int i = 0, x = 0;
			for (; i < reply.VarCounter; i++)
			{
				String s = bytesToString(reply.VarValue, x);
				ret.Add(s);
				x += s.Length + 1;
			}

			if (ret.Count == 0)
			{
				throw new Exception("No return Command : " + Parameter);
			}
			return ret;
		}

		public List<String> GetListValue(char scale, ScaleProperties.ScalesPropertiesType Parameter)
		{
			COMMAND_STRUCT send = new COMMAND_STRUCT();
			List<String> ret = new List<string>();
			// Builds the same request and parses the reply the same way as the string overload,
			// but takes the name from the enum.
			String decodeParam = ScaleProperties.ConvertEnum(Parameter);
			send.WeightBlock = false;
			send.CmdType = pCommandTypeRead;
			send.CmdNum = 1;
			send.VarName = stringToBytes(decodeParam, pNameSize);
			send.VarValue = new byte[pValueSize];
			RESPONSE_STRUCT reply = requestInfo(scale, send);

			int i = 0, x = 0;
			for (; i < reply.VarCounter; i++)
			{
				String s = bytesToString(reply.VarValue, x);
				ret.Add(s);
				x += s.Length + 1;
			}

			if (ret.Count == 0)
			{
				throw new Exception("No return Command : " + decodeParam);
			}
			return ret;
		}

		public Dictionary<string, string> GetFieldValue(char scale, ScaleProperties.ScalesPropertiesType Parameter)
		{
			COMMAND_STRUCT send = new COMMAND_STRUCT();
			Dictionary<string, string> ret = new Dictionary<string, string>();
			String decodeParam = ScaleProperties.ConvertEnum(Parameter);
			send.WeightBlock = false;
			send.CmdType = pCommandTypeRead;
			send.CmdNum = 1;
			send.VarName = stringToBytes(decodeParam, pNameSize);
			send.VarValue = new byte[pValueSize];
			RESPONSE_STRUCT reply = requestInfo(scale, send);

			// Names and values are paired by position, each buffer with its own offset. A repeated
			// name makes Dictionary.Add throw.
			int i = 0, x = 0, y = 0;
			for (; i < reply.VarCounter; i++)
			{
				String name = bytesToString(reply.VarName, x);
				String value = bytesToString(reply.VarValue, y);
				ret.Add(name, value);
				x += name.Length + 1;
				y += value.Length + 1;
			}

			if (ret.Count == 0)
			{
				throw new Exception("No return Command : " + decodeParam);
			}
			return ret;
		}
		#endregion

		#region Write Functions (Adjustment)

		/// <summary>
		/// For set the value and maintain the system adjustment (true)
		/// </summary>
		/// <param name="scale"></param>
		/// <param name="Parameter"></param>
		/// <param name="Value"></param>
		/// <returns></returns>
		public string SetReplayToValue(char scale, ScaleProperties.ScalesPropertiesType Parameter, String Value)
		{
			// Returns the first value of the reply. The list call throws when the list would be
			// empty, so index 0 always exists.
			List<String> ret = SetReplayToListValue(scale, Parameter, Value);

			return ret[0];
		}
		/// <summary>
		/// For set the value and maintain the system adjustment (true)
		/// </summary>
		/// <param name="scale"></param>
		/// <param name="Parameter"></param>
		/// <param name="Value"></param>
		/// <returns></returns>
		public List<String> SetReplayToListValue(char scale, ScaleProperties.ScalesPropertiesType Parameter, String Value)
		{
			COMMAND_STRUCT send = new COMMAND_STRUCT();
			List<String> ret = new List<string>();
			String decodeParam = ScaleProperties.ConvertEnum(Parameter);

			send.WeightBlock = false;
			send.CmdType = pCommandTypeWrite;
			send.CmdNum = Constant.ONE;
			send.VarName = stringToBytes(decodeParam, pNameSize);
			send.VarValue = stringToBytes(Value, pValueSize);
			RESPONSE_STRUCT reply = requestInfo(scale, send);

			// Each value is NUL-terminated and read in turn, as in the other list readers.
			String resp = bytesToString(reply.VarValue, 0);
			// The read before this loop only feeds the message of the empty-result exception
			// below. Any empty value among the VarCounter entries ends the loop with an exception.
			for (int i = 0, x = 0; i < reply.VarCounter; i++)
			{
				resp = bytesToString(reply.VarValue, x);
				if (string.IsNullOrEmpty(resp))
				{
					String message = String.Format("Write Command : {0}\nAttribute : {1}", decodeParam, resp);
					throw new Exception(message);
				}
				ret.Add(resp);
				x += resp.Length + 1;
			}

			if (ret.Count == 0)
			{
				String message = String.Format("No valid return Command : {0}\nAttribute : {1}", decodeParam, resp);
				throw new Exception(message);
			}
			return ret;
		}

		/// <summary>
		/// For set the value only
		/// </summary>
		/// <param name="scale"></param>
		/// <param name="Parameter"></param>
		/// <param name="Value"></param>
		/// <returns></returns>
		public bool SetValue(char scale, ScaleProperties.ScalesPropertiesType Parameter, String Value)
		{
			COMMAND_STRUCT send = new COMMAND_STRUCT();
			string decodeParam = ScaleProperties.ConvertEnum(Parameter);
			send.WeightBlock = false;
			send.CmdType = pCommandTypeWrite;
			send.CmdNum = Constant.ONE;
			send.VarName = stringToBytes(decodeParam, pNameSize);
			send.VarValue = stringToBytes(Value, pValueSize);
			RESPONSE_STRUCT reply = requestInfo(scale, send);
			// Only the first value is read. It is upper-cased before matching, so Ok counts as OK.
			// OK or TRUE gives true, NOT VALID or PROTECTED gives false, and any other text,
			// including an empty reply, throws.
			string response = bytesToString(reply.VarValue, 0);
			if (string.IsNullOrEmpty(response))
			{
				string message = String.Format("Write Command : {0}\nAttribute : {1}", decodeParam, response);
				throw new Exception(message);
			}
			switch (response.ToUpper())
			{
				case "OK":
				case "TRUE":
					return true;
				case "NOT VALID":
				case "PROTECTED":
					return false;
				default:
					{
						String message = String.Format("Write Command : {0}\nValue : {1}", decodeParam, response);
						throw new Exception(message);
					}
			}
		}
		#endregion
		#region Status Functions

		/// <summary>
		/// To read scales flag
		/// </summary>
		/// <param name="scale"></param>
		/// <param name="flag"></param>
		/// <returns></returns>
		public bool GetFlag(char scale, ScalesFlag.ScalesFlagType flag)
		{
			COMMAND_STRUCT send = new COMMAND_STRUCT();

			string param = ScalesFlag.ConvertEnum(flag);
			send.WeightBlock = false;
			send.CmdType = pCommandTypeTest;
			send.CmdNum = Constant.ONE;
			send.VarName = stringToBytes(param, pNameSize);
			send.VarValue = new byte[pValueSize];

			RESPONSE_STRUCT response = requestInfo(scale, send);

			string ret = bytesToString(response.VarValue, 0);
			if (string.IsNullOrEmpty(ret))
			{
				throw new Exception("No return Command : " + param);
			}
			// Matching is case-sensitive and needs exactly TRUE or FALSE. Any other non-empty
			// reply returns false.
			switch (ret)
			{
				case "TRUE":
					return true;
				case "FALSE":
					return false;
			}
			return false;
		}

		/// <summary>
		/// To read scales flag with status result
		/// </summary>
		/// <param name="scale"></param>
		/// <param name="flag"></param>
		/// <returns></returns>
		public bool GetValidFlag(char scale, ScalesFlag.ScalesFlagType flag)
		{
			COMMAND_STRUCT send = new COMMAND_STRUCT();

			string param = ScalesFlag.ConvertEnum(flag);
			send.WeightBlock = false;
			send.CmdType = pCommandTypeTest;
			send.CmdNum = Constant.ONE;
			send.VarName = stringToBytes(param, pNameSize);
			send.VarValue = new byte[pValueSize];

			RESPONSE_STRUCT response = requestInfo(scale, send);

			string ret = bytesToString(response.VarValue, 0);
			if (string.IsNullOrEmpty(ret))
			{
				throw new Exception("Read Command : " + param);
			}
			// Unlike GetFlag, any reply other than exactly TRUE or FALSE throws.
			switch (ret)
			{
				case "TRUE":
					return true;
				case "FALSE":
					return false;
			}
			{
				string message = String.Format("Invalid status Command : {0}\nValue : {1}", param, ret);
				throw new Exception(message);
			}
		}

		#endregion

		#region Execute Function (Return boolean)

		public bool ExecuteCommandInternal(char scale, ScaleFunctions.ScalesFunctionType Parameter)
		{
			bool ret = false;
			// LoadingObject is disposed when the call ends, even if it throws. Passing false means
			// a FALSE or Protected reply returns false instead of raising an exception.
			using (new LoadingObject())
			{
				ret = ExecuteCommandInternal(scale, Parameter, false);
			}
			return ret;
		}
		public bool ExecuteCommandInternal(char scale, ScaleFunctions.ScalesFunctionType funct, bool ExceptionOnFalse)
		{
			COMMAND_STRUCT send = new COMMAND_STRUCT();
			bool ret = false;

			string param = ScaleFunctions.ConvertEnum(funct);
			send.WeightBlock = false;
			send.CmdType = pCommandTypeExecute;
			send.CmdNum = Constant.ONE;
			send.VarName = stringToBytes(param, pNameSize);
			send.VarValue = new byte[pValueSize];
			RESPONSE_STRUCT reply = requestInfo(scale, send);

			string response = bytesToString(reply.VarValue, 0);
			if (String.IsNullOrEmpty(response))
			{
				throw new Exception("No return Command : " + param);
			}
			// Matching is case-sensitive. TRUE returns true. FALSE or Protected returns false, or
			// throws when ExceptionOnFalse is set. Any other non-empty text returns false without
			// an exception.
			switch (response)
			{
				case "TRUE":
					ret = true;
					break;
				case "FALSE":
				case "Protected":
					if (ExceptionOnFalse)
					{
						String message = String.Format("Return Command : {0}", param);
						throw new Exception(message);
					}
					break;
			}
			return ret;
		}
		#endregion

		#region System Operation Function (Return boolean)
		public List<string> ExecuteSystemOperationCommand(char scale, SystemOperation.SystemOperationType funct, string v1, string v2, string v3)
		{
			COMMAND_STRUCT send = new COMMAND_STRUCT();
			List<string> ret = new List<string>();

			// The operation name and three arguments are packed into VarName, each NUL-terminated,
			// and CmdNum 4 gives their count. A null argument adds only its terminator, because
			// string concatenation treats null as empty.
			string allParam = SystemOperation.ConvertEnum(funct) + NUL + v1 + NUL + v2 + NUL + v3 + NUL;
			send.WeightBlock = false;
			send.CmdType = pCommandTypeSystemOperation;
			send.VarName = stringToBytes(allParam, pNameSize);
			send.CmdNum = 4;
			send.VarValue = new byte[pValueSize];

			RESPONSE_STRUCT reply = requestInfo(scale, send);
			// The reply is read as two strings, the first name and the first value, and both must
			// be non-empty.
			ret.Add(bytesToString(reply.VarName, 0));
			ret.Add(bytesToString(reply.VarValue, 0));

			// Check the both return is not null
			// Return is command + string in VarValue
			if (String.IsNullOrEmpty(ret[0]) || String.IsNullOrEmpty(ret[1]))
			{
				throw new Exception("No return Command : " + allParam);
			}
			return ret;
		}
		#endregion

		#region Additionals
		/// <summary>
		/// Terminator placed after each packed name and argument.
		/// </summary>
		const string NUL = "\0";
		protected string bytesToString(byte[] buffer, int startIndex)
		{
			string ret = "";
			int i;
			// Reads from startIndex up to the next zero byte, mapping each byte to the char with
			// the same code. The terminator is not included, so callers add Length + 1 to reach
			// the next entry.
			for (i = startIndex; buffer[i] != 0; i++)
			{
				ret += (char)buffer[i];
			}
			return ret;
		}

		protected byte[] stringToBytes(string buffer, int size)
		{
			byte[] converted;
			int i;

			// Null is sent as an empty string, which is a single zero byte.
			if (buffer == null)
			{
				buffer = string.Empty;
			}
			// Room is kept for the NUL terminator. For size 200, strings of 200 or more chars
			// raise an error.
			if (buffer.Length >= size)
			{
				throw new ArgumentException(String.Format("Text of {0} chars does not fit in {1} bytes", buffer.Length, size));
			}

			// The new array is zero-filled, so bytes after the text stay 0. Casting each char to
			// byte keeps only its low 8 bits. Example: ABC with size 200 gives 65, 66, 67, then
			// 197 zeros.
			converted = new byte[size];
			for (i = 0; i < buffer.Length; i++)
			{
				converted[i] = (byte)buffer[i];
			}
			converted[i] = 0;
			return converted;
		}

		protected virtual RESPONSE_STRUCT requestInfo(char instance, COMMAND_STRUCT command)
		{
			RESPONSE_STRUCT reply = new RESPONSE_STRUCT();
			IntPtr reply_ptr = IntPtr.Zero;
			// The native side writes the reply into a block of exactly the struct's marshalled
			// size. The block is allocated here and freed in finally on every path, including the
			// throws below.
			int size = Marshal.SizeOf(typeof(RESPONSE_STRUCT));
			
			try
			{
				reply_ptr = Marshal.AllocHGlobal(size);
				// Indexing pCommElements creates this scale's queues on the first call for that
				// scale.
				int ret = RequestInfo(pCommElements[instance].CMDqueue, pCommElements[instance].RSPqueue, command, reply_ptr, size, pWriteTimeout, pReadTimeout);
				// The reply is copied before the status check so that VarCounter can be included
				// in the error text.
				reply = (RESPONSE_STRUCT)Marshal.PtrToStructure(reply_ptr, typeof(RESPONSE_STRUCT));
				if (ret != Constant.ERROR_SUCCESS)
				{
					string det = instance +" " + bytesToString(command.VarName, 0) + " " + bytesToString(command.VarValue, 0);
					switch (ret)
					{
						case Constant.ERROR_OUTOFMEMORY:
							det += " ERROR_OUTOFMEMORY";
							break;
						case Constant.ERROR_INSUFFICIENT_BUFFER:
							det += " ERROR_INSUFFICIENT_BUFFER";
							break;
						case Constant.ERROR_PIPE_NOT_CONNECTED:
							det += " ERROR_PIPE_NOT_CONNECTED";
							break;
						case Constant.ERROR_TIMEOUT:
							det += " ERROR_TIMEOUT";
							break;
						default:
							det += " " + ret;
							break;
					}
					det += " Queue Operation: " + reply.VarCounter;
					// The prefix follows the command type. Test, get-parameter and set-parameter
					// commands, and any other code, all use Exec.
					switch (command.CmdType)
					{
						case pCommandTypeRead:
							throw new Exception("Read" + det);
						case pCommandTypeWrite:
							throw new Exception("Write " + det);
						case pCommandTypeExecute:
							throw new Exception("Exec " + det);
						case pCommandTypeTest:
							throw new Exception("Exec " + det);
						case pCommandTypeSystemOperation:
							throw new Exception("SysOp " + det);
						default:
							throw new Exception("Exec " + det);
					}
				}
			}
			finally
			{
				// Release
				if (reply_ptr != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(reply_ptr);
				}
			}

			return reply;
		}

		internal string GetParameter(char scale, String Parameter)
		{
			COMMAND_STRUCT send = new COMMAND_STRUCT();

			send.WeightBlock = false;
			send.CmdType = pCommandTypeGetParameter;
			send.CmdNum = Constant.ONE;
			send.VarName = stringToBytes(Parameter, pNameSize);
			send.VarValue = new byte[pValueSize];
			RESPONSE_STRUCT reply = requestInfo(scale, send);

			// VarCounter 0 throws before the value is read, and an empty first value also throws.
			if (reply.VarCounter == 0)
			{
				String message = String.Format("No return Get parameter: {0}", Parameter);
				throw new Exception(message);
			}
			string ret = bytesToString(reply.VarValue, 0);
			if (string.IsNullOrEmpty(ret))
			{
				String message = String.Format("Error Get parameter: {0} Value: {1}", Parameter, ret);
				throw new Exception(message);
			}
			return ret;
		}

		/// <summary>
		/// Set the correct api for configuration setting
		/// </summary>
		/// <param name="scale"></param>
		/// <param name="Parameter"></param>
		/// <param name="Value"></param>
		/// <returns></returns>
		internal string SetParameter(char scale, String Parameter, String Value)
		{
			COMMAND_STRUCT send = new COMMAND_STRUCT();

			send.WeightBlock = false;
			send.CmdType = pCommandTypeSetParameter;
			send.CmdNum = Constant.ONE;
			send.VarName = stringToBytes(Parameter, pNameSize);
			send.VarValue = stringToBytes(Value, pValueSize);
			RESPONSE_STRUCT reply = requestInfo(scale, send);

			string ret = bytesToString(reply.VarValue, 0);
			if (string.IsNullOrEmpty(ret))
			{
				String message = String.Format("Set Parameter Name = {0} Value = {1}", Parameter, Value);
				throw new Exception(message);
			}
			// Only NOT VALID and PROTECTED, in any letter case, count as refusals and throw. Any
			// other non-empty reply is returned unchanged.
			switch (ret.ToUpper())
			{
				case "NOT VALID":
				case "PROTECTED":
					{
						String message = String.Format("Set Parameter Name = {0} Value = {1} Return = {2}", Parameter, Value, ret);
						throw new Exception(message);
					}
			}
			return ret;
		}

		#endregion
	}
}
