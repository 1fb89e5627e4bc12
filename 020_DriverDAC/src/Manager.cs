/*
 * Routes analog output writes and expansion-card checks for two slots to IOManager, translating
 * slot enums into IOManager's slot numbers and its results into CmdResult or bool.
 */
using System;
using ManagedFramework.Device.IO;

namespace DriverDAC
{
	public static class Manager
	{
		public enum CmdResult
		{
			NO_CARD,
			ERROR,
			OK,
			SUCCESSFULLY = OK
		}

		public enum SlotID
		{
			SLOT1 = 1,
			SLOT2
		}

        private enum tipo_espansione
        {
            ESPANSIONE_6OUTPUT_4INPUT = 0x00,
            ESPANSIONE_SERIALE        = 0x10,
            ESPANSIONE_HMS            = 0x20,
            ESPANSIONE_12OUTPUT_8INPUT= 0x30,
            ESPANSIONE_DAC_ADC_IMPCOUNT = 0x40,
            ESPANSIONE_AUDIO          = 0x80,
            INVALID_EXP               = -1
        }
        public static CmdResult SetOutput(SlotID CardSlot, decimal value, string type)
        {
            // The slot address is the enum value times 100, so SLOT1 gives 100 and SLOT2 gives
            // 200.
            int Slot = ((int)CardSlot)*100;
            if (IOManager.SetAnalogOutput(Slot, value, type))
                return CmdResult.ERROR;
            else
                return CmdResult.OK;
        }

        public static bool ValidCard(SlotID CardSlot)
        {
	        int id = 0;
            int retExp = IOManager.GetBoard((int)CardSlot, ref id);
            // Only a board code equal to 0x40 counts as valid, and the slot is passed unscaled, as
            // 1 or 2.
            return (retExp == (Int32)tipo_espansione.ESPANSIONE_DAC_ADC_IMPCOUNT);
        }
	}
}
