namespace ElmeRen
{
	/// <summary>
	/// Objects shared by every sequence: the object dictionary, the parameter helpers and the main
	/// window whose controls the sequences fill.
	/// </summary>
	public static class Globals
	{
		public static ObjectDictionary dictionary = new ObjectDictionary();
		public static Utils utils = new Utils();
		public static MainForm mainform;
	}
}
