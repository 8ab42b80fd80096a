/*
 * Gets the system's default printer name from a new PrinterSettings, which starts on that printer.
 */
namespace ADMIN.PRINT
{
	public static class printer
	{
		/// <summary>Nazwa domyślnej drukarki systemu.</summary>
		public static string GetDefaultPrinterName()
		{
			return new System.Drawing.Printing.PrinterSettings().PrinterName;
		}
	}
}
