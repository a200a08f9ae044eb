using System;

namespace Crawler
{
	public class q
	{
		/// <summary>
		/// The folder under which the default save folder of a project lies: the user's documents.
		/// </summary>
		internal static string ႠႳ()
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		}
	}
}
