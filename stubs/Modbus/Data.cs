// Stand-in for the data side of the NModbus library (Modbus.Data, Modbus.Utility): the slave's data
// store with its four tables, and the write event that carries the written addresses and values.
// As in NModbus, each table holds a placeholder at index 0: protocol address a is element a + 1.
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Modbus.Utility
{
    /// <summary>One of two values, A or B.</summary>
    public class DiscriminatedUnion<TA, TB>
    {
        public TA A { get; private set; }
        public TB B { get; private set; }

        public static DiscriminatedUnion<TA, TB> CreateA(TA a) { return new DiscriminatedUnion<TA, TB> { A = a }; }
        public static DiscriminatedUnion<TA, TB> CreateB(TB b) { return new DiscriminatedUnion<TA, TB> { B = b }; }
    }
}

namespace Modbus.Data
{
    using Modbus.Utility;

    public enum ModbusDataType
    {
        HoldingRegister,
        InputRegister,
        Coil,
        Input
    }

    /// <summary>A table of the data store: the placeholder at 0, then 65535 addresses.</summary>
    public class ModbusDataCollection<TData> : Collection<TData>
    {
        public ModbusDataCollection() : base(new TData[65536].ToList()) { }
    }

    public class DataStoreEventArgs : EventArgs
    {
        public ModbusDataType ModbusDataType { get; private set; }
        /// <summary>Protocol (zero-based) address of the first written item.</summary>
        public ushort StartAddress { get; private set; }
        public DiscriminatedUnion<ReadOnlyCollection<bool>, ReadOnlyCollection<ushort>> Data { get; private set; }

        internal DataStoreEventArgs(ushort startAddress, ModbusDataType type, bool[] coils, ushort[] registers)
        {
            StartAddress = startAddress;
            ModbusDataType = type;
            Data = coils != null
                ? DiscriminatedUnion<ReadOnlyCollection<bool>, ReadOnlyCollection<ushort>>.CreateA(Array.AsReadOnly(coils))
                : DiscriminatedUnion<ReadOnlyCollection<bool>, ReadOnlyCollection<ushort>>.CreateB(Array.AsReadOnly(registers));
        }
    }

    public class DataStore
    {
        public DataStore()
        {
            CoilDiscretes = new ModbusDataCollection<bool>();
            InputDiscretes = new ModbusDataCollection<bool>();
            HoldingRegisters = new ModbusDataCollection<ushort>();
            InputRegisters = new ModbusDataCollection<ushort>();
            SyncRoot = new object();
        }

        public ModbusDataCollection<bool> CoilDiscretes { get; private set; }
        public ModbusDataCollection<bool> InputDiscretes { get; private set; }
        public ModbusDataCollection<ushort> HoldingRegisters { get; private set; }
        public ModbusDataCollection<ushort> InputRegisters { get; private set; }
        public object SyncRoot { get; private set; }

        /// <summary>Raised after a master wrote coils or holding registers.</summary>
        public event EventHandler<DataStoreEventArgs> DataStoreWrittenTo;

        internal T[] Read<T>(Collection<T> table, int start, int count)
        {
            lock (SyncRoot)
                return table.Skip(start + 1).Take(count).ToArray();
        }

        internal void Write<T>(Collection<T> table, ushort start, T[] items, ModbusDataType type)
        {
            lock (SyncRoot)
                for (int i = 0; i < items.Length; i++)
                    table[start + i + 1] = items[i];
            var handler = DataStoreWrittenTo;
            if (handler != null)
                handler(this, new DataStoreEventArgs(start, type, items as bool[], items as ushort[]));
        }
    }
}
