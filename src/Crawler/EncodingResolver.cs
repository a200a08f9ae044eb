/*
 * Maps an encoding name plus a hint string to a System.Text.Encoding without ever throwing,
 * because failed lookups fall through to later stages. ResolveEncoding first tries the name
 * directly in three attempts. It then normalizes the name and hint and runs them through an
 * ordered chain of equality and suffix tests that may pick a replacement name. Anything still
 * unresolved ends in the shared FallbackEncoding instance, which callers detect through
 * IsFallbackEncoding.
 */
using System.Text;

namespace Crawler
{
    public class EncodingResolver
    {
        /// <summary>
        /// Encoding does not overload ==, so this is a reference check. It is true only for the
        /// FallbackEncoding object itself, not for another instance of the same encoding.
        /// </summary>
        public static bool IsFallbackEncoding(Encoding encoding)
        {
            return encoding == FallbackEncoding;
        }
        
        public static Encoding ResolveEncoding(string encodingName, string hint)
        {
            // A null name becomes the same default value tested just below, so a missing name
            // skips the direct lookups and goes on to the hint check.
            if (encodingName == null)
            {
                encodingName = SpiderResponse.DecodeString(1548444449, 6);
            }
            if (hint == null)
            {
                hint = SpiderResponse.DecodeString(1548444455, 0);
            }
            // When the name is that default, the direct lookups are skipped. The fallback is
            // returned here only if the hint also matches its own default; otherwise control drops
            // into the heuristic stage, where the hint drives the choice.
            if (PreferenceForm.IsEqual(encodingName, SpiderResponse.DecodeString(1548444449, 6), 370, 314))
            {
                if (PreferenceForm.IsEqual(hint, SpiderResponse.DecodeString(1548444452, 3), 353, 297))
                {
                    return FallbackEncoding;
                }
            }
            else
            {
                // Stage 1 - Could the encoding name be directly mapped to C#?
                try
                {
                    // Each attempt's exception is swallowed so the next attempt runs, and the
                    // first attempt that succeeds returns at once.
                    return Velrinia.WebSpider.Job.GetEncodingByName(encodingName, 399, 394);
                }
                catch
                {
                }

                try
                {
                    return Velrinia.WebSpider.Job.GetEncodingByName(encodingName, 582, 579);
                }
                catch
                {
                }

                try
                {
                    return Velrinia.WebSpider.Job.GetEncodingByName(encodingName, 667, 670);
                }
                catch
                {
                }
            }

            // Stage 4 - go into detail. Ok, we had a mismatch, make an intelligent guess on what encoding name was required
            try
            {
                string normalizedName;
                string normalizedHint;
                // Only the normalized copies are matched. A matching branch assigns a new name,
                // while no match leaves encodingName as passed in (or defaulted), unnormalized,
                // for the final GetEncoding call.
                normalizedName = FilterRuleCollection.NormalizePath(encodingName, 533, 549);
                normalizedHint = FilterRuleCollection.NormalizePath(hint, 946, 898);
                // Branches are tested in order and the first match wins, so a hint that passes two
                // tests gets the earlier mapping. The first, third and fourth branches also test
                // the normalized name; the others decide on the hint alone.
                if (PreferenceForm.IsEqual(normalizedName, StringTable.DecodeString(1548164907, 5), 341, 285)
                    || MainPresenter.StatusWorker.HasSuffix(normalizedHint, LoginForm.DecodeString(1304426153, 3), 233, 135))
                {
                    encodingName = MainPresenter.StatusWorker.LookupText(61048460, 3);
                }
                else if (PreferenceForm.IsEqual(normalizedHint, DownloadManager.DecryptString(806473798, 2), 41, 97)
                    || MainPresenter.StatusWorker.HasSuffix(normalizedHint, StartupController.DecodeString(527354950, 3), 373, 283)
                    || PreferenceForm.IsEqual(normalizedHint, Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600298986, 5), 477, 405)
                    || MainPresenter.StatusWorker.HasSuffix(normalizedHint, OptionsForm2.DecodeSecondString(338549075, 3), 71, 41))
                {
                    encodingName = SpiderResponse.DecodeString(1548446339, 3);
                }
                else if (MainPresenter.StatusWorker.HasSuffix(normalizedName, Velrinia.WebSpider.PrivacyPreference.Ⴃ(540447451, 6), 971, 933)
                    || PreferenceForm.IsEqual(normalizedHint, MainPresenter.StatusWorker.LookupText(61048468, 0), 1006, 934)
                    || MainPresenter.StatusWorker.HasSuffix(normalizedHint, Velrinia.WebSpider.PrivacyPreference.Ⴃ(540447449, 4), 98, 12))
                {
                    encodingName = StringTable.DecodeString(1548164911, 7);
                }
                else if (MainPresenter.StatusWorker.HasSuffix(normalizedName, LoginForm.DecodeString(1304426145, 5), 68, 42)
                    || PreferenceForm.IsEqual(normalizedHint, OptionsForm2.DecodeString(708810909, 4), 22, 94)
                    || MainPresenter.StatusWorker.HasSuffix(normalizedHint, LoginForm.DecodeString(1304426149, 1), 752, 670))
                {
                    encodingName = StartupController.DecodeString(527354931, 8);
                }
                else if (PreferenceForm.IsEqual(normalizedHint, Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600298998, 2), 751, 679)
                    || MainPresenter.StatusWorker.HasSuffix(normalizedHint, OptionsForm2.DecodeSecondString(338549079, 1), 45, 67))
                {
                    encodingName = SpiderResponse.DecodeString(1548446353, 8);
                }
                else if (PreferenceForm.IsEqual(normalizedHint, Velrinia.WebSpider.PrivacyPreference.Ⴃ(540447431, 7), 766, 694)
                    || MainPresenter.StatusWorker.HasSuffix(normalizedHint, MainPresenter.StatusWorker.LookupText(61048466, 3), 175, 193))
                {
                    encodingName = OptionsForm2.DecodeSecondString(338549160, 4);
                }
                else if (PreferenceForm.IsEqual(normalizedHint, StringTable.DecodeString(1548164306, 3), 383, 311)
                    || MainPresenter.StatusWorker.HasSuffix(normalizedHint, LoginForm.DecodeString(1304426173, 3), 465, 447))
                {
                    encodingName = MainPresenter.StatusWorker.LookupText(61048478, 5);
                }
                else if (normalizedHint.Equals(DownloadManager.DecryptString(806473820, 5))
                    || normalizedHint.EndsWith(StartupController.DecodeString(527354929, 5)))
                {
                    encodingName = LoginForm.DecodeString(1304426173, 5);
                }
                else if (normalizedHint.Equals(LoginForm.DecodeString(1304426121, 2))
                    || normalizedHint.EndsWith(OptionsForm2.DecodeString(708810902, 2)))
                {
                    encodingName = DownloadManager.DecryptString(806473819, 5);
                }
                else if (normalizedHint.Equals(DownloadManager.DecryptString(806473835, 6))
                    || normalizedHint.EndsWith(StartupController.DecodeString(527354926, 4)))
                {
                    encodingName = LoginForm.DecodeString(1304426119, 3);
                }
                else if (normalizedHint.Equals(LoginForm.DecodeString(1304426129, 6))
                    || normalizedHint.EndsWith(OptionsForm2.DecodeString(708810895, 1)))
                {
                    encodingName = DownloadManager.DecryptString(806473831, 5);
                }
                // GetEncoding throws for a name it does not know. The surrounding catch turns
                // that, and any failure during normalization or matching, into the fallback.
                return System.Text.Encoding.GetEncoding(encodingName);
            }
            catch
            {
                return FallbackEncoding;
            }
        }

        /// <summary>
        /// Created once when the type initializes and shared by every call, which is what lets
        /// IsFallbackEncoding recognise it by reference.
        /// </summary>
        public static readonly System.Text.Encoding FallbackEncoding = StringTable.PickEncoding(337, 383);
    }
}
