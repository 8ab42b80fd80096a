namespace PDF_Cutter
{
	/// <summary>Korekta obrazu ustawiana w podglądzie; 127 oznacza bez zmian.</summary>
	public static class brig
	{
		public static int BRIGHNESS=127;
		public static int CONTRAST=127;
		public static int GAMMA=127;
	}
}
