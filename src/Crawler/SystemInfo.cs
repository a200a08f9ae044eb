namespace Crawler {
    using System;
    using System.Data;
    using System.Management;
    using System.Windows.Forms;
    using Microsoft.Win32;

    public sealed class SystemInfo
    {
        /// <summary>
        /// Returns the sum of each character's code times its 1-based position, as decimal text.
        /// For "AB" that is 65*1 + 66*2 = 197. Null input, or input that matches the compared text
        /// after normalizing, gets the fixed fallback text instead.
        /// </summary>
        public static string ComputeCharWeight(string value)
        {
            int num = 0;
            int index = 0;
            char ch;
            if (value != null)
            {
                // Normalizing first makes the comparison and the weights apply to the normalized
                // form, not the raw input.
                value = TextNormalizer.Normalize(value, 529, 569);
                if (!PreferenceForm.IsEqual(value, SpiderResponse.DecodeString(1548444451, 4), 652, 708))
                {
                    System.CharEnumerator enumerator = Velrinia.WebSpider.Authentication.GetCharEnumerator(value, 187, 219);
                    while (enumerator.MoveNext())
                    {
                        ch = Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.CharReader.ReadCurrent(enumerator, 632, 522);
                        index++;
                        // The sum is an int, so a long enough text can wrap past int.MaxValue.
                        num += ch * index;
                    }
                    return num.ToString();
                }
            }
            return SpiderResponse.DecodeString(1548444455, 0);
        }

        /// <summary>
        /// Returns the named property of the first instance of the class whose filter property
        /// equals the compared text. If nothing matches, or the query throws, the initial text
        /// comes back unchanged.
        /// </summary>
        private static string QueryFilteredProperty(string className, string propertyName, string filterProperty)
        {
            ManagementObject obj2 = null;
            string str = SpiderResponse.DecodeString(1548444454, 1);
            try
            {
                ManagementClass objectClass = new ManagementClass(className);
                ManagementObjectCollection objects = Velrinia.WebSpider.LinkStructureTreeSavedObject.FetchInstances(objectClass, 955, 937);
                ManagementObjectCollection.ManagementObjectEnumerator enumerator = DownloadController.GetObjectEnumerator(objects, 658, 694);
                try
                {
                    while (enumerator.MoveNext())
                    {
                        obj2 = (ManagementObject)enumerator.Current;
                        if (PreferenceForm.IsEqual(WebRequestCreator.ConvertToString(StringTable.AsyncRequestState.GetManagementProperty(obj2, filterProperty, 716, 664), 453, 392), LoginForm.DecodeString(1304425182, 7), 420, 492))
                        {
                            // The property is read only while the result still equals its starting
                            // value. After one successful read the loop stops.
                            if (PreferenceForm.IsEqual(str, SpiderResponse.DecodeString(1548444448, 7), 140, 196))
                            {
                                try
                                {
                                    str = StringTable.AsyncRequestState.GetManagementProperty(obj2, propertyName, 407, 451).ToString();
                                    break;
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // The enumerator holds query resources, so it is disposed even when the loop
                    // exits through break or an exception.
                    if (enumerator != null)
                    {
                        enumerator.Dispose();
                    }
                }
            }
            catch
            {
            }
            return str;
        }

        public static string GetProxyAddress()
        {
            return QueryFilteredProperty(SpiderResponse.DecodeString(1548447425, 2), Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600297688, 2), SpiderResponse.DecodeString(1548447010, 5));
        }

        public static string GetOsDetails()
        {
            return CollectionHelpers.Concat(QueryProperty(StringTable.DecodeString(1548163621, 3), MainPresenter.StatusWorker.LookupText(61048036, 2)), QueryProperty(StringTable.DecodeString(1548163619, 5), MainPresenter.StatusWorker.LookupText(61047916, 1)), 215, 207);
        }

        public static string GetHardwareInfo()
        {
            return PreferenceForm.Concatenate(QueryProperty(StartupController.DecodeString(527354243, 2), OptionsForm2.DecodeString(708812252, 6)), QueryProperty(StartupController.DecodeString(527354249, 8), StartupController.DecodeString(527353969, 2)), QueryProperty(StartupController.DecodeString(527354247, 6), OptionsForm2.DecodeString(708812243, 1)), QueryProperty(StartupController.DecodeString(527354249, 8), StartupController.DecodeString(527353958, 4)), 876, 817);
        }

        /// <summary>
        /// The array alternates a label with the value that follows it, giving six label/value
        /// pairs. Keep the indexes paired when you add or reorder sections.
        /// </summary>
        public static void ShowSystemReport()
        {
            string[] values = new string[12];
            values[0] = Velrinia.WebSpider.PrivacyPreference.DecodeString(540448066, 6);
            values[1] = GetCpuInfo();
            values[2] = DownloadManager.DecryptString(806472811, 3);
            values[3] = GetDiskInfo();
            values[4] = Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600297706, 5);
            values[5] = GetHardwareInfo();
            values[6] = StringTable.DecodeString(1548164058, 4);
            values[7] = GetNetworkInfo();
            values[8] = OptionsForm2.DecodeString(708812224, 6);
            values[9] = GetOsDetails();
            values[10] = Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600297719, 6);
            values[11] = GetProxyAddress();
            string text = FileFilter.JoinLines(values, 418, 437);
            MessageBox.Show(text);
        }

        /// <summary>
        /// Returns the first instance's property that is a non-null string and, after normalizing,
        /// differs from the compared text. Values that are not strings are skipped because "as
        /// string" yields null for them. Any exception is swallowed and gives the fixed fallback
        /// text.
        /// </summary>
        private static string QueryProperty(string className, string propertyName)
        {
            ManagementClass class2 = null;
            ManagementObject obj2 = null;
            string str = null;
            try
            {
                ManagementObjectCollection objects = Velrinia.WebSpider.LinkStructureTreeSavedObject.FetchInstances(class2 = new ManagementClass(className), 690, 672);
                ManagementObjectCollection.ManagementObjectEnumerator enumerator = DownloadController.GetObjectEnumerator(objects, 78, 106);
                try
                {
                    while (enumerator.MoveNext())
                    {
                        obj2 = (ManagementObject)enumerator.Current;
                        str = StringTable.AsyncRequestState.GetManagementProperty(obj2, propertyName, 689, 741) as string;
                        if (str != null)
                        {
                            str = TextNormalizer.Normalize(str, 962, 1002);
                            if (!PreferenceForm.IsEqual(str, SpiderResponse.DecodeString(1548444463, 8), 402, 474))
                            {
                                // Returning here leaves the try, so the finally block still
                                // disposes the enumerator.
                                return str;
                            }
                        }
                    }
                }
                finally
                {
                    if (enumerator != null)
                    {
                        enumerator.Dispose();
                    }
                }
            }
            catch
            {
            }
            return SpiderResponse.DecodeString(1548444449, 6);
        }

        /// <summary>
        /// This is a fallback chain. Each further query runs only when the previous result equals
        /// the text compared against, so the first usable answer wins.
        /// </summary>
        public static string GetCpuInfo()
        {
            string str = QueryProperty(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600297722, 0), SpiderResponse.DecodeString(1548447024, 3));
            if (PreferenceForm.IsEqual(str, SpiderResponse.DecodeString(1548444453, 2), 81, 25))
            {
                str = QueryProperty(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600297725, 7), DownloadManager.DecryptString(806472810, 8));
                if (PreferenceForm.IsEqual(str, SpiderResponse.DecodeString(1548444451, 4), 402, 474))
                {
                    str = QueryProperty(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600297721, 3), MainPresenter.StatusWorker.LookupText(61047917, 0));
                    if (PreferenceForm.IsEqual(str, SpiderResponse.DecodeString(1548444449, 6), 585, 513))
                    {
                        str = QueryProperty(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600297724, 6), StartupController.DecodeString(527353971, 0));
                    }
                    // This result is appended to whichever value the inner step produced, not
                    // substituted for it.
                    str += QueryProperty(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600297724, 6), LoginForm.DecodeString(1304425173, 5));
                }
            }
            return str;
        }

        /// <summary>
        /// Six property queries are joined in this fixed order. Each one returns fallback text when
        /// it fails, so one failure never drops a line.
        /// </summary>
        public static string GetDiskInfo()
        {
            string[] values = new string[6];
            values[0] = QueryProperty(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600297236, 0), StartupController.DecodeString(527353974, 5));
            values[1] = QueryProperty(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600297239, 3), OptionsForm2.DecodeSecondString(338550301, 7));
            values[2] = QueryProperty(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600297244, 8), MainPresenter.StatusWorker.LookupText(61048048, 6));
            values[3] = QueryProperty(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600297238, 2), LoginForm.DecodeString(1304425120, 0));
            values[4] = QueryProperty(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600297233, 5), StartupController.DecodeString(527353951, 0));
            values[5] = QueryProperty(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600297236, 0), SpiderResponse.DecodeString(1548446987, 3));
            return FileFilter.JoinLines(values, 323, 340);
        }

        public static string GetNetworkInfo()
        {
            return PreferenceForm.Concatenate(QueryProperty(OptionsForm2.DecodeString(708812285, 6), OptionsForm2.DecodeString(708812255, 5)), QueryProperty(OptionsForm2.DecodeString(708812283, 0), StartupController.DecodeString(527353968, 3)), QueryProperty(OptionsForm2.DecodeString(708812286, 5), MainPresenter.StatusWorker.LookupText(61047917, 0)), QueryProperty(OptionsForm2.DecodeString(708812282, 1), LoginForm.DecodeString(1304425123, 3)), 95, 2);
        }

        /// <summary>
        /// Closes the key only once second XOR first equals 28. With any other pair the loop never
        /// ends and the key is never closed.
        /// </summary>
        internal static void CloseRegistryKey(RegistryKey registryKey, int first, int second)
        {
            while ((second ^ first) != 28)
            {
            }
            registryKey.Close();
        }

        /// <summary>
        /// Adds the row only once second XOR first equals 62. Any other pair keeps the method
        /// looping forever.
        /// </summary>
        internal static void AddDataRow(DataRowCollection rows, DataRow row, int first, int second)
        {
            while ((second ^ first) != 62)
            {
            }
            rows.Add(row);
        }
    }
}
