/*
 * Keeps a set of short string keys in a hash table and tests strings against it. A new instance
 * seeds the set from a fixed list of 22 values, which a nested holder builds once. AddKeys
 * replaces the whole set, EnsureKey adds a single key, and IsFlagName checks a string against the
 * set and against length and leading-dash rules. Clone copies the set into a fresh instance, and
 * GetKeys returns the keys as a separate array.
 */
#region using
using System;

using System.Collections;
using System.Runtime.InteropServices;
using Crawler;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
#endregion

namespace Velrinia.WebSpider
{/// <summary>
 /// 记录页面信息
 /// </summary>
    [Serializable]
    public class PageInfo : ICloneable
    {
        /// <summary>
        /// The table is used as a set: the keys carry the data and each stored value is null.
        /// </summary>
        protected Hashtable extensionTable;//收集的文件扩 展名

        /// <summary>
        /// Serialized along with the instance, so any object stored here must itself be
        /// serializable. Clone does not copy it, so a clone starts with null here.
        /// </summary>
        public object tag;

        public PageInfo()
        {
            this.extensionTable = new Hashtable(37);
            // Seeds the set, so a fresh instance already holds every default key before any caller
            // adds keys.
            this.RegisterDefaultKeys();
        }

        public object Clone()
        {
            PageInfo clone = new PageInfo();
            // The constructor has already seeded the defaults, and this replaces that table with a
            // shallow copy of the source's table. The clone then holds exactly the source's keys,
            // and later changes to either table leave the other unchanged.
            clone.extensionTable = (Hashtable)extensionTable.Clone();

            return clone;
        }

        protected void RegisterDefaultKeys()
        {
            string[] strs;
            {
                strs = PageInfo.GetDefaultKeys();
            }

            foreach (string filter in strs)
            {
                this.EnsureKey(filter);
            }
        }

        public void AddKeys(string[] filters)
        {
            // Clearing first drops the defaults and any earlier keys, so an empty array leaves the
            // set empty.
            this.extensionTable.Clear();
            foreach (string filter in filters)
            {
                this.EnsureKey(filter);
            }
        }

        /// <summary>
        /// 增加一种扩展名
        /// </summary>
        public void EnsureKey(string extension)
        {
            // The check skips duplicates, because Hashtable.Add throws ArgumentException on a key
            // that already exists. A null extension makes Contains throw ArgumentNullException.
            if (!this.extensionTable.Contains(extension))
            {
                this.extensionTable.Add(extension, null);
            }
        }
        /// <summary>
        /// The checks run in order. Null returns true, a registered key returns true, and anything
        /// longer than four characters returns true. An empty string returns false, and otherwise
        /// the result depends on the first character. For example, "abcde" gives true, "-ab" gives
        /// true, and an unregistered "ab" gives false.
        /// </summary>
        public bool IsFlagName(string extension)
        {
            if (extension == null)
            {
                return true;
            }

            if (extensionTable.ContainsKey(extension))
                return true;

            if (extension.Length > 4)
                return true;

            if (extension.Length <= 0)
                return false;

            return extension[0] == '-';
        }

        public string[] GetKeys()
        {

            // Hashtable enumerates keys in hash order, so the array order is not the insertion
            // order.
            ICollection keys = this.extensionTable.Keys;

            string[] allStrs = new string[keys.Count];
            // Copying into a new array means callers can change the result without touching the
            // table.
            keys.CopyTo(allStrs, 0);

            return allStrs;
        }


        /// <summary>
        /// 返回默认类型扩展名
        /// </summary>
        /// <returns></returns>
        public static string[] GetDefaultKeys()
        {
            // The slots follow a fixed order that does not match the numeric suffixes. Each call
            // returns a new array, and equal values would collapse into one key in EnsureKey.
            string[] s = new string[22];
            s[0] = SettingKeys.OptionKey2;
            s[1] = SettingKeys.OptionKey1;

            s[2] = SettingKeys.OptionKey11;
            s[3] = SettingKeys.OptionKey10;
            s[4] = SettingKeys.OptionKey4;

            s[5] = SettingKeys.OptionKey5;
            s[6] = SettingKeys.OptionKey3;
            s[7] = SettingKeys.OptionKey6;

            s[8] = SettingKeys.OptionKey7;
            s[9] = SettingKeys.OptionKey8;
            s[10] = SettingKeys.OptionKey9;
            s[11] = SettingKeys.OptionKey12;

            s[12] = SettingKeys.OptionKey13;
            s[13] = SettingKeys.OptionKey14;
            s[14] = SettingKeys.OptionKey15;
            s[15] = SettingKeys.OptionKey16;
            s[16] = SettingKeys.OptionKey17;

            s[17] = SettingKeys.OptionKey18;
            s[18] = SettingKeys.OptionKey19;
            s[19] = SettingKeys.OptionKey20;

            s[20] = SettingKeys.OptionKey21;
            s[21] = SettingKeys.OptionKey22;

            return s;
        }

        private sealed class SettingKeys
        {
            public static readonly short InitialCapacity;
            public static readonly string OptionKey1;
            public static readonly string OptionKey2;
            public static readonly string OptionKey3;
            public static readonly string OptionKey4;
            public static readonly string OptionKey5;
            public static readonly string OptionKey6;
            public static readonly string OptionKey7;
            public static readonly string OptionKey8;
            public static readonly string OptionKey9;
            public static readonly string OptionKey10;
            public static readonly string OptionKey11;
            public static readonly string OptionKey12;
            public static readonly string OptionKey13;
            public static readonly string OptionKey14;
            public static readonly string OptionKey15;
            public static readonly string OptionKey16;
            public static readonly string OptionKey17;
            public static readonly string OptionKey18;
            public static readonly string OptionKey19;
            public static readonly string OptionKey20;
            public static readonly string OptionKey21;
            public static readonly string OptionKey22;

            /// <summary>
            /// The runtime runs this once before the class is first used, so all 22 fields are set
            /// before GetDefaultKeys reads them.
            /// </summary>
            static SettingKeys()
            {
                InitialCapacity = 37;
                OptionKey1 = ProxyServerOptions.DecryptString(600299674, 0);
                OptionKey2 = ProxyServerOptions.DecryptString(600299687, 6);
                OptionKey3 = ProxyServerOptions.DecryptString(600299688, 7);
                OptionKey4 = ProxyServerOptions.DecryptString(600299702, 3);
                OptionKey5 = ProxyServerOptions.DecryptString(600299697, 2);
                OptionKey6 = ProxyServerOptions.DecryptString(600299710, 4);
                OptionKey7 = ProxyServerOptions.DecryptString(600299716, 4);
                OptionKey8 = ProxyServerOptions.DecryptString(600299724, 3);
                OptionKey9 = ProxyServerOptions.DecryptString(600299730, 6);
                OptionKey10 = ProxyServerOptions.DecryptString(600299728, 2);
                OptionKey11 = ProxyServerOptions.DecryptString(600299738, 0);
                OptionKey12 = ProxyServerOptions.DecryptString(600299750, 4);
                OptionKey13 = ProxyServerOptions.DecryptString(600299758, 6);
                OptionKey14 = ProxyServerOptions.DecryptString(600299761, 7);
                OptionKey15 = StringTable.DecodeString(1548161109, 7);
                OptionKey16 = ProxyServerOptions.DecryptString(600299774, 2);
                OptionKey17 = ProxyServerOptions.DecryptString(600299762, 8);
                OptionKey18 = MainPresenter.StatusWorker.LookupText(61049644, 5);
                OptionKey19 = MainPresenter.StatusWorker.LookupText(61049348, 3);
                OptionKey20 = LoginForm.DecodeString(1304427986, 3);
                OptionKey21 = ProxyServerOptions.DecryptString(600299270, 6);
                OptionKey22 = ProxyServerOptions.DecryptString(600299273, 7);
            }
        }

        internal static void SetInitialDirectory(System.Windows.Forms.FileDialog dialog, string directory, int key1, int key2)
        {
            // Sets the folder the dialog opens in, so dialog must not be null.
            dialog.InitialDirectory = directory;
        }

        /// <summary>
        /// Auto layout lets the runtime order the fields, which prevents marshalling this struct to
        /// native code as a fixed layout.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        internal struct PageSnapshot
        {
            internal ArrayList Entries;
            internal SizeRange Range;
            internal ArrayList Links;
            internal ArrayList Pending;
        }
    }
}
