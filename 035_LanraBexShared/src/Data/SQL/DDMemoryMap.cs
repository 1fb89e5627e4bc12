/*
 * Pairs one memory snapshot with its list of processes for one IP address and capture time.
 */
using System;
using System.Collections.Generic;

namespace LanraBex.Shared.Data.SQL
{
    public class DDMemoryMap
    {
        public int ID { get; set; }
        public string IPAddress { get; set; }
        public DateTime CaptureDTTM { get; set; }
        public DDMemory ddMemory { get; set; }
        public List<DDProcesses> processes { get; set; }
    }
}
