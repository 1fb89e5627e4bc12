/*
 * Status codes for printer driver calls in numbered blocks: errors from 0, codes from 70, a block
 * from 100 starting at OK, then aliases and codes from 200. Explicit starts fix each block, so
 * inserting a member shifts every later implicit value in its block.
 */
namespace ManagedFramework.Device.Printer
{
	public enum PrinterCheckType
	{
		UMF_ERROR_0,
		UMF_ERROR_1,
		CLOSE_COM,
		OFF_LINE,
		GENERIC_ERROR,
		WRONG_FIELD_PAIRING,
		PRINT_FIELDS,
		PRINT_BARCODE,
		MISSING_LOGO_MAIL,
		MISSING_BMP_EXTENSION,
		OPEN_LOGO,
		IMAGE_ALLOC_MEMORY,
		ALLOC_MEMORY,
		PRINT_GRAPHIC,
		/// <summary>
		/// Explicit 15 leaves 14 unused; FORMAT to IMAGE_HEIGHT then run 16 to 23.
		/// </summary>
		UNSUPPORTED_BARCODE_TYPE = 15,
		FORMAT,
		BARCODE_DATA_OVERFLOW,
		BARCODE_DATA_MISSING,
		MOVEX,
		MOVEY,
		NO_FIELD,
		PRINT_LINE,
		IMAGE_HEIGHT,
		//QSeries
		UNKNOWN_CMD = 70,
		OPEN_COM,
		//TM295
		OK = 100,
		OFF,
		OUT_OF_PAPER,
		INSERT_CARD,
		DRIVING_MOTOR_ON,
		COVER_OPEN,
		TOP_UNCOVERED,
		BOF_UNCOVERED,
		SYNTAX_ERROR,
		TIMEOUT_ERROR,
		HEAD_OVERHEATED,
		HEAD_RAISED,
		//ITALORA
		NO_PAPER_HEAD,
		NO_PAPER_ROLL,
		NO_FOIL,
		PRINTING_IN_PROGRESS,
		TICKET_IN_DISPENSER,
		//LX300
		NO_PRINTER,
		UNKNOWN,
		COMMUNICATION_ERROR,
		CONFIGURATION_ERROR,
		EXECUTE_ERROR,
		// Names the catalogues and archives (006, 019) use for the print results.
		Ok = OK, Printed = OK, CONFIRMED_SUCCESSFUL_PRINTING = OK, CONFIRMED_NO_PAPER = OUT_OF_PAPER,
		/// <summary>
		/// Explicit 200 keeps these clear of the 100 to 121 block, giving 200 to 204. Because
		/// several names above share 100 and 102, converting those numbers to text may yield any of
		/// the aliases.
		/// </summary>
		Printed_WithoutPrinttype = 200, PrintCanceled, ReportPreview, Preview, UserClose
    }
}
