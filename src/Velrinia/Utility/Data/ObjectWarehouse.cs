/*
 * Holds objects under short indexes in a Hashtable and can produce an independent copy of itself.
 * Store admits only cloneable objects and value types, which lets Clone copy every entry: it
 * clones reference objects and re-adds boxed values. The tag is carried over by reference and is
 * not cloned.
 */
using System.Collections;
using Crawler;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.WebSpider;

namespace Velrinia.Utility.Data
{
	[System.Serializable]
	public class ObjectWarehouse : System.ICloneable
	{
		/// <summary>
		/// Keys are always boxed shorts, because Store and Discard take a short. Clone relies on
		/// this when it casts each key back to short.
		/// </summary>
		protected Hashtable objectTable;

		protected object tag;

		public ObjectWarehouse()
		{
			objectTable = new Hashtable(10);
			tag = null;
		}

		public void Store(short index, object obj)
		{
			// A null obj is neither ICloneable nor a ValueType, so storing null throws.
			if (!(obj is System.ICloneable))
			{
				if (!(obj is System.ValueType))
				{
					throw new System.Exception(ProxyServerOptions.DecryptString(600300428, 5));
				}
			}
			// Hashtable.Add throws on a duplicate key, so an existing entry at the same index is
			// removed first and the new object replaces it.
			if (ParsingPreference.ContainsEntry(objectTable, index, 333, 256))
			{
				Discard(index);
			}
			objectTable.Add(index, obj);
		}

		public object Fetch(short index)
		{
			return OptionsForm2.GetHashtableValue(objectTable, index, 988, 987);
		}

		public void Discard(short index)
		{
			WindowController.RemoveEntry(objectTable, index, 456, 416);
		}

		/// <summary>
		/// How deep the copy goes depends on each stored object's own Clone method. The copy's
		/// entries are added through Store, so they pass the same type check.
		/// </summary>
		public object Clone()
		{
			short num = default(short);
			object obj = default(object);
			System.IDisposable disposable;
			ObjectWarehouse objectWarehouse = new ObjectWarehouse();
			System.Collections.IEnumerator enumerator = FilterRule.GetKeys(objectTable, 230, 129).GetEnumerator();
			try
			{
				while (true)
				{
					if (enumerator.MoveNext())
					{
						num = (short)enumerator.Current;
						obj = OptionsForm2.GetHashtableValue(objectTable, num, 529, 534);
						// A value type is checked before ICloneable because a struct may implement
						// both. The boxed value is re-stored as it is, without a Clone call.
						if (obj is System.ValueType)
						{
							objectWarehouse.Store(num, obj);
						}
						else
						{
							objectWarehouse.Store(num, ((System.ICloneable)obj).Clone());
						}
						continue;
					}
					break;
				}
			}
			finally
			{
				disposable = enumerator as System.IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			// The copy and the original share one tag object.
			objectWarehouse.tag = tag;
			return objectWarehouse;
		}

		internal static void SetFlatStyle(System.Windows.Forms.GroupBox groupBox, System.Windows.Forms.FlatStyle style, int token1, int token2)
		{
			groupBox.FlatStyle = style;
		}

		internal static void FromXmlKey(System.Security.Cryptography.AsymmetricAlgorithm algorithm, string xml, int token1, int token2)
		{
			// FromXmlString replaces the algorithm's current key with the key parameters parsed
			// from xml.
			algorithm.FromXmlString(xml);
		}
	}
}
