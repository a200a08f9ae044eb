/*
 * Holds a size range as two amounts with unit codes and keeps a byte count for each end, worked
 * out by ToBytes in both constructors and in SetFrom and SetTo. A byte value of -1, which the
 * parameterless constructor produces, marks an open end for callers. Clone rebuilds a copy from
 * the stored amounts and units and shares the tag object. The static members after ToString each
 * pass one value to a framework property or call.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;
using Crawler;

#endregion

namespace Velrinia.WebSpider
{
    [Serializable]
    public class SizeRange : ICloneable
    {
        // Public Fields
        public double from;
        public double to;
        public int unitFrom;
        public int unitTo;

        // Private Fields
        private long fromBytes;
        private long toBytes;
        public object tag;

        // Public Constructors

        public SizeRange()
        {
            // Math.Round(-1) is -1, so both byte ends start at -1, the open-range marker.
            from = -1;
            to = -1;
            unitFrom = 0;
            unitTo = 0;

            assignFromTo();
        }

        public SizeRange(double fromValue, int fromUnit, double toValue, int toUnit)
        {
            from = fromValue;
            to = toValue;
            unitFrom = fromUnit;
            unitTo = toUnit;

            assignFromTo();
        }

        // Public Methods
        public object Clone()
        {
            // The byte counts are recomputed from from, unitFrom, to and unitTo rather than
            // copied. The tag is copied as a reference, so both objects point to one tag.
            SizeRange ret = new SizeRange(from, unitFrom, to, unitTo);

            ret.tag = tag;
            return ret;
        }


        /// <summary>
        /// Unit code 1 scales by 1024, code 2 by 1048576 and code 3 by 1073741824 before rounding,
        /// and any other code takes the amount as bytes. For example, 2 with code 2 hands 2097152
        /// to RoundValue, and 2.5 with code 0 gives 2, since Math.Round rounds halves to even.
        /// </summary>
        public static long ToBytes(double i, int type)
        {
            switch (type) {
                case 1:
                    return (long) SettingsStore.RoundValue(i*1024.0, 361, 341);
                case 2:
                    return (long) SettingsStore.RoundValue(i*1048576.0, 950, 906);
                case 3:
                    return (long) SettingsStore.RoundValue(i*1073741824.0, 808, 788);
                default:
                    return (long) Math.Round(i);
            }
        }

        private void assignFromTo()
        {
            fromBytes = ToBytes(from, unitFrom);
            toBytes = ToBytes(to, unitTo);
        }

        public long GetFromBytes()
        {
            return fromBytes;
        }

        public long GetToBytes()
        {
            return toBytes;
        }


        /// <summary>
        /// Each call recomputes fromBytes from the amount and unit given here.
        /// </summary>
        public void SetFrom(double i, int type)
        {
            from = i;
            fromBytes = ToBytes(i, type);
        }

        public void SetTo(double i, int type)
        {
            to = i;
            toBytes = ToBytes(i, type);
        }

        public override string ToString()
        {
            // Builds the text from eight parts in order, with looked-up text pieces alternating
            // with from, unitFrom, to and unitTo.
            object[] tempObj = new object[8];
            tempObj[0] = SpiderResponse.DecodeString(1548444451, 4);
            tempObj[1] = from;
            tempObj[2] = MainPresenter.StatusWorker.LookupText(61049884, 8);
            tempObj[3] = unitFrom;
            tempObj[4] = DownloadManager.DecryptString(806475582, 0);
            tempObj[5] = to;
            tempObj[6] = MainPresenter.StatusWorker.LookupText(61049873, 5);
            tempObj[7] = unitTo;
            return TimeSpanAccumulator.ConcatAll(tempObj, 561, 585);
        }

        internal static void SetWordWrap(TextBoxBase textBox, bool wordWrap, int key1, int key2)
        {
            textBox.WordWrap = wordWrap;
        }

        internal static ListView.SelectedListViewItemCollection GetSelectedItems(ListView listView, int key1, int key2)
        {
            return listView.SelectedItems;
        }

        internal static Size GetFormClientSize(Form form, int key1, int key2)
        {
            return form.ClientSize;
        }

        internal static void SetFileFilter(FileDialog dialog, string filter, int key1, int key2)
        {
            dialog.Filter = filter;
        }

        internal static string ConcatObjects(object first, object second, int key1, int key2)
        {
            return string.Concat(first, second);
        }

        internal static string GetUriHost(Uri uri, int key1, int key2)
        {
            // Chooses by the two keys. Key1 7 and key2 2 XOR to 5 and give the full AbsoluteUri,
            // while any other pair gives only the host.
            return (key1 ^ key2) == 5 ? uri.AbsoluteUri : uri.Host;
        }

        internal static WindowsIdentity GetCurrentIdentity(int key1, int key2)
        {
            return WindowsIdentity.GetCurrent();
        }

        internal static void SetMenu(Form form, MainMenu menu, int key1, int key2)
        {
            form.Menu = menu;
        }

        internal static DataRow GetRow(DataRowCollection rows, int index, int key1, int key2)
        {
            return rows[index];
        }
    }
}
