using System;

namespace Velrinia.WebSpider
{
	/// <summary>
	/// The attributes whose values hold script code when script parsing is on. The parser keeps
	/// one shared instance; it holds no settings of its own yet.
	/// </summary>
	[Serializable]
	public class ScriptTagAttributeCollection : ICloneable
	{
		public object Clone()
		{
			return new ScriptTagAttributeCollection();
		}
	}
}
