/*
 * Writes the buffered content bytes of a fetched item to a local file, turns addresses into local
 * paths, and rewrites links inside that buffer. ContentBytes is the shared state: EnableBuffering
 * creates it, RewriteLinks edits it in place, and SaveFile writes it out. RewriteLinks returns how
 * much each replacement changed the buffer's length, so a caller working through several link
 * positions can shift the ones that follow. ResolveRelativeUrl maps a link to a local path and,
 * when BaseSegments is set, makes that path relative to the current file. RewriteLink and
 * ConvertFileName build the file and folder names used for those paths.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace Crawler
{
  public partial class CrawlWorker : IPausable
  {
    /// <summary>
    /// Writes nothing when the count check on ContentBytes returns zero. FileMode.Create replaces
    /// any file already at the path.
    /// </summary>
    private void SaveFile()
    {
      if (StringTable.GetListCount(ContentBytes, 211, 169) == 0)
        return;
      string path = GetLocalPath();
      StreamHelper.ControlCollections.EnsureDirectory(path);
      IntPtr handle = IntPtr.Zero;
      BinaryWriter binaryWriter = new BinaryWriter((Stream) StreamHelper.ControlCollections.OpenFile(ref path, ref handle, FileAccess.Write, FileMode.Create));
      if (state.ContentType == null)
      {
        if (state.ByteCount != -1)
        {
          if (state.ErrorMessage != null)
          {
            // The prefix, message and suffix are inserted one after another starting at ByteCount.
            // Each insert moves the index past the previous piece, so the three pieces end up next
            // to each other. For example, with ByteCount 100, a 10-byte prefix and a 20-byte
            // message, the message goes in at 110 and the suffix at 130.
            int index = state.ByteCount;
            StreamHelper.ListUtil.InsertBytes(ContentBytes, index, PrefixBytes, 739, 749);
            byte[] messageBytes = StreamHelper.GetBytes(StringTable.PickEncoding(346, 375), state.ErrorMessage, 1, 94);
            StreamHelper.ListUtil.InsertBytes(ContentBytes, index += PrefixBytes.Length, messageBytes, 428, 418);
            StreamHelper.ListUtil.InsertBytes(ContentBytes, index += messageBytes.Length, SuffixBytes, 94, 80);
          }
        }
      }
      // The bytes are written one at a time. The enumerator is disposed in the finally block even
      // if a write throws.
      IEnumerator enumerator = BrowserView.GetItemsEnumerator(ContentBytes, 684, 668);
      try
      {
        while (enumerator.MoveNext())
        {
          byte value = (byte) enumerator.Current;
          Velrinia.WebSpider.PrivacyPreference.WriteByte(binaryWriter, value, 456, 509);
        }
      }
      finally
      {
        IDisposable disposable = enumerator as IDisposable;
        if (disposable != null)
          disposable.Dispose();
      }
      // The writer is closed before the handle from OpenFile is released, and the handle is
      // released only if OpenFile set it.
      binaryWriter.Close();
      if (handle != IntPtr.Zero)
        StreamHelper.ControlCollections.CloseHandle(handle);
    }

    /// <summary>
    /// Cuts the address at its last '#' so that fragments of one page map to the same file. For
    /// example, "a/b.html#top" becomes "a/b.html". It then builds the path with '\\' as the
    /// separator.
    /// </summary>
    private string GetLocalPath()
    {
      string url;
      int index = Velrinia.WebSpider.ParsingConstrains.FindLastIndexOfChar(Job.url, '#', 337, 308);
      if (index != -1)
        url = StartupController.ExtractSubstring(Job.url, 0, index, 225, 255);
      else
        url = Job.url;
      return DownloadWorker.GetLocalPath(url, SaveMode, true, '\\', Mirroring);
    }

    /// <summary>
    /// Aborted always takes the flag's value. A new 5120-capacity buffer is created only when
    /// enabling, so disabling leaves the old ContentBytes in place.
    /// </summary>
    public void EnableBuffering(bool enabled)
    {
      Aborted = enabled;
      if (enabled)
      {
        ContentBytes = new ArrayList(5120);
      }
    }

    /// <summary>
    /// Returns null for PreserveDirectoryAndFileStructure and throws for any save method not listed
    /// in the switch.
    /// </summary>
    public static string ResolveSavePath(string url, Velrinia.WebSpider.SavePreference preference)
    {
      switch (preference.saveMethod)
      {
        case Velrinia.WebSpider.SavePreference.SaveMethod.PreserveDirectoryAndFileStructure:
          return null;
        case Velrinia.WebSpider.SavePreference.SaveMethod.PreserveStructureAddHashAsNecessary:
          return Velrinia.WebSpider.SizeRange.ConcatObjects(DownloadWorker.ExtractHost(url), '/', 217, 167);
        case Velrinia.WebSpider.SavePreference.SaveMethod.PreserveAllLocal:
          return Velrinia.WebSpider.SizeRange.ConcatObjects(DownloadWorker.ExtractFileName(url), '/', 228, 154);
        case Velrinia.WebSpider.SavePreference.SaveMethod.PreserveNothingAddHashAsNecessary:
          return UrlHelper.GetBaseDirectory(url);
        default:
          throw new Exception(OptionsForm2.DecodeString(708810226, 3));
      }
    }

    /// <summary>
    /// Turns the path that the save method built for an address into the local path. A whole
    /// address loses its scheme, so its host becomes the first folder; '/' becomes the separator;
    /// characters that a file name cannot hold become WordSeparator; a page whose name does not
    /// end in .htm or .html gets HtmlExtension when the mirroring preference asks for it; and the
    /// file name is converted when the preference asks for it for pages or for other files. A
    /// fragment stays at the end. The hash of a converted name is taken from the address, so two
    /// addresses with the same name get different files. isRewritten tells that the caller
    /// already put a name of its own in place of the address; both kinds of path are handled
    /// alike here.
    /// </summary>
    public static string RewriteLink(string text, string url, bool isPage, bool isRewritten, char separator, Velrinia.WebSpider.MirroringPreference mirroring)
    {
      if (text == null)
        return null;
      // The fragment is split off first, so a '#' never counts as part of the folder or the name.
      // It is added back unchanged at the end.
      string fragment = string.Empty;
      int index = text.IndexOf('#');
      if (index != -1)
      {
        fragment = text.Substring(index);
        text = text.Substring(0, index);
      }
      index = text.IndexOf("://");
      if (index != -1)
        text = text.Substring(index + 3);
      // Taking the larger of the two last indexes handles paths that mix '/' and the separator.
      // When neither occurs, index is -1: folder is empty and the whole text becomes the name.
      index = Math.Max(text.LastIndexOf('/'), text.LastIndexOf(separator));
      string folder = text.Substring(0, index + 1);
      string name = text.Substring(index + 1);
      if (separator != '/')
        folder = folder.Replace('/', separator);
      char[] invalidChars = new char[] { ':', '*', '?', '"', '<', '>', '|' };
      for (int i = 0; i < invalidChars.Length; i++)
      {
        folder = folder.Replace(invalidChars[i], WordSeparator);
        name = name.Replace(invalidChars[i], WordSeparator);
      }
      // An empty name, as in a path ending in '/', gets no extension and no conversion.
      if (name.Length != 0)
      {
        string lowerName = name.ToLower();
        if (isPage && mirroring.shouldAppendDefaultPageFileExtension && !lowerName.EndsWith(HtmlExtension) && !lowerName.EndsWith(HtmlExtension + "l"))
          name += HtmlExtension;
        Velrinia.WebSpider.MirroringPreference.FileNameConversionPreference conversion = mirroring.fileNameConversionPreference;
        if (conversion == Velrinia.WebSpider.MirroringPreference.FileNameConversionPreference.ConvertBothPageAndMediaFileNames
          || (isPage && conversion == Velrinia.WebSpider.MirroringPreference.FileNameConversionPreference.ConvertOnlyPageFileNames)
          || (!isPage && conversion == Velrinia.WebSpider.MirroringPreference.FileNameConversionPreference.ConvertOnlyMediaFileNames))
        {
          // The hash input is the address without its fragment, so every fragment of one address
          // gets the same converted name.
          index = url.IndexOf('#');
          name = ConvertFileName(name, index == -1 ? url : url.Substring(0, index), mirroring.fileNameConversionFormat);
        }
      }
      return folder + name + fragment;
    }

    /// <summary>
    /// Shortens a file name to the rules of the format, keeping its extension. HashCode replaces
    /// the name by the hash of the address, at most ten digits.
    /// </summary>
    private static string ConvertFileName(string name, string url, Velrinia.WebSpider.MirroringPreference.FileNameConversionFormat format)
    {
      // Only the last dot starts the extension. For example, "report.final.html" gives the
      // extension ".html" and the base "report.final"; a name with no dot has an empty extension.
      int index = name.LastIndexOf('.');
      string extension = index == -1 ? string.Empty : name.Substring(index);
      string baseName = index == -1 ? name : name.Substring(0, index);
      int length;
      switch (format)
      {
        case Velrinia.WebSpider.MirroringPreference.FileNameConversionFormat.HashCode:
          // The cast to uint keeps a negative hash from producing a minus sign, so the name is at
          // most ten digits plus the extension.
          return ((uint) url.GetHashCode()).ToString() + extension;
        case Velrinia.WebSpider.MirroringPreference.FileNameConversionFormat.ISO_9660_8_3:
          // The extension, dot included, is cut to four characters, and the limit is eight plus
          // that. For example, "longfilename.jpeg" keeps ".jpe", the limit becomes 11, and the
          // result is "longfile.jpe".
          if (extension.Length > 4)
            extension = extension.Substring(0, 4);
          length = 8 + extension.Length;
          break;
        case Velrinia.WebSpider.MirroringPreference.FileNameConversionFormat.Joliet:
          length = 64;
          break;
        case Velrinia.WebSpider.MirroringPreference.FileNameConversionFormat.MacintoshHFS:
          length = 31;
          break;
        default:
          length = 255;
          break;
      }
      if (baseName.Length + extension.Length > length)
        baseName = baseName.Substring(0, Math.Max(1, length - extension.Length));
      return baseName + extension;
    }

    /// <summary>
    /// Gives one byte per character and keeps only the low eight bits of each.
    /// </summary>
    public static byte[] ToByteArray(string text)
    {
      byte[] result = new byte[AppMainMenu.GetStringLength(text, 254, 226)];
      for (int index = 0; index < text.Length; ++index)
      {
        result[index] = (byte) UrlHelper.GetCharAt(text, index, 645, 658);
      }
      return result;
    }

    /// <summary>
    /// A link without a scheme is first combined with the page address and the referer. The local
    /// path is then built with '/' so it can be split below.
    /// </summary>
    protected string ResolveRelativeUrl(string link, bool isDocument)
    {
      string target;
      if (!UrlHelper.HasSchemeBeforeQuery(link))
        target = UrlHelper.CombineUrl(state.Url, state.Referer, link);
      else
        target = link;
      string localPath = DownloadWorker.BuildLocalPath(target, SaveMode, isDocument, '/', Mirroring);
      if (BaseSegments == null)
        return localPath;
      string[] baseSegments = BaseSegments;
      string[] segments = ControlHelper.SplitString(localPath, new char[] { '/' }, 401, 394);
      int index = 0;
      // Counts the leading segments that the target shares with BaseSegments. The last base
      // segment is the current file itself, which is why one fewer up-step is written. For
      // example, with base host/dir/page.html and target host/img/a.png, one segment is shared,
      // upCount is 1, and img/a.png follows the single up-step.
      while (index < baseSegments.Length && index < segments.Length && PreferenceForm.IsEqual(baseSegments[index], segments[index], 331, 259))
        ++index;
      int upCount = baseSegments.Length - index - 1;
      StringBuilder builder = GetTextBuffer();
      for (; upCount > 0; --upCount)
      {
        StringBuilderUtil.AppendText(builder, Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600300529, 5), 521, 533);
      }
      // When not even the first segment matches, as with a target on another host, that segment is
      // first passed through RewriteLink as an already-rewritten name.
      if (index == 0)
      {
        StringBuilderUtil.AppendText(builder, RewriteLink(Velrinia.WebSpider.SizeRange.ConcatObjects(segments[0], '/', 590, 560), SpiderResponse.DecodeString(1548444452, 3), false, true, '/', Mirroring), 1, 29);
        ++index;
      }
      for (; index < segments.Length - 1; ++index)
      {
        StringBuilderUtil.AppendText(builder, segments[index], 501, 489);
        CrawlController.AppendChar(builder, '/', 953, 1021);
      }
      // The last segment is added without a trailing '/'.
      if (index < segments.Length)
        builder.Append(segments[index]);
      return builder.ToString();
    }

    private static void NormalizeName(ref string name)
    {
      name = Velrinia.WebSpider.SizeRange.ConcatObjects(name, '-', 268, 370);
    }

    /// <summary>
    /// Returns the change in buffer length that the replacement causes, or 0 when the buffer is
    /// left alone. For example, replacing "a.html" with "../a.html" returns 3.
    /// </summary>
    protected int RewriteLinks(string link, bool isDocument, bool isUnretrieved, int position, ProcessStatus status)
    {
      if (status == ProcessStatus.Completed && isUnretrieved)
        return 0;
      bool isAbsolute = false;
      link = StreamHelper.TrimText(link, 533, 573);
      if (UrlHelper.HasSchemeBeforeQuery(link))
      {
        // An absolute link is kept as it is unless its scheme starts with 'h' or 'f'.
        char scheme = CrawlController.ToLowerChar(UrlHelper.GetCharAt(link, 0, 493, 506), 591, 589);
        if (scheme != 'h' && scheme != 'f')
          return 0;
        isAbsolute = true;
      }
      string replacement;
      if (!isUnretrieved)
      {
        replacement = ResolveRelativeUrl(link, isDocument);
      }
      else
      {
        switch (Mirroring.unretrievedLinkPreference)
        {
          case Velrinia.WebSpider.MirroringPreference.UnretrievedLinkPreference.LinkToMessageForExplanation:
          {
            string target = isAbsolute ? link : UrlHelper.CombineUrl(state.Url, state.Referer, link);
            // Reads the byte just before the link to find the attribute's quote. A single quote
            // (39) makes the inserted text use double quotes and a double quote (34) makes it use
            // single quotes, so the inserted text does not close the attribute early.
            byte before = (byte) CollectionHelpers.GetItem(ContentBytes, position - 1, 756, 703);
            char quote;
            if (before == 39)
              quote = '"';
            else if (before == 34)
              quote = '\'';
            else
              quote = '?';
            bool unquoted = quote == '?';
            StringBuilder builder = GetTextBuffer();
            // An unquoted attribute gets the whole replacement wrapped in double quotes, with
            // single quotes used inside.
            if (unquoted)
            {
              quote = '\'';
              CrawlController.AppendChar(builder, '"', 466, 406);
            }
            StringBuilderUtil.AppendText(builder, OptionsForm2.DecodeString(708809749, 5), 346, 326);
            CrawlController.AppendChar(builder, quote, 177, 245);
            StringBuilderUtil.AppendText(builder, target, 630, 618);
            StringBuilderUtil.AppendText(builder, DownloadManager.DecryptString(806475955, 2), 384, 412);
            CrawlController.AppendChar(builder, quote, 436, 496);
            StringBuilderUtil.AppendText(builder, StartupController.DecodeString(527352103, 4), 725, 713);
            CrawlController.AppendChar(builder, quote, 160, 228);
            StringBuilderUtil.AppendText(builder, target, 700, 672);
            CrawlController.AppendChar(builder, quote, 945, 1013);
            if (unquoted)
              CrawlController.AppendChar(builder, '"', 927, 987);
            replacement = MainWindow.ReadStringBuilder(builder, 630, 620);
            break;
          }
          case Velrinia.WebSpider.MirroringPreference.UnretrievedLinkPreference.LinkToInternetAddress:
            return 0;
          case Velrinia.WebSpider.MirroringPreference.UnretrievedLinkPreference.LinkToFileDirectory:
            replacement = ResolveRelativeUrl(link, isDocument);
            // Keeps everything up to and including the last '/', so the link points at the file's
            // folder. With no '/', the result is empty.
            replacement = replacement.Substring(0, Velrinia.WebSpider.ParsingConstrains.FindLastIndexOfChar(replacement, '/', 94, 59) + 1);
            break;
          case Velrinia.WebSpider.MirroringPreference.UnretrievedLinkPreference.LinkToFileLocation:
            replacement = ResolveRelativeUrl(link, isDocument);
            break;
          default:
            return 0;
        }
      }
      if (status == ProcessStatus.Paused && isDocument)
      {
        NormalizeName(ref replacement);
      }
      try
      {
        // The old link's bytes are removed at position and the new text's bytes are inserted
        // there. Any exception from the two calls makes the method return 0.
        ContentBytes.RemoveRange(position, link.Length);
        ContentBytes.InsertRange(position, (ICollection) ToByteArray(replacement));
      }
      catch (Exception)
      {
        return 0;
      }
      return replacement.Length - link.Length;
    }

    /// <summary>
    /// Handles only text that, after trimming, starts with a single or double quote. It strips that
    /// quote character from the text.
    /// </summary>
    protected void ScanQuotedText(ref CrawlWorker.UrlDepth entry)
    {
      string text = entry.Url;
      text = StreamHelper.TrimText(text, 901, 941);
      if (AppMainMenu.GetStringLength(text, 816, 812) < 1)
        return;
      char quote = UrlHelper.GetCharAt(text, 0, 628, 611);
      if (quote != '\'' && quote != '"')
        return;
      text = LinkEditForm.TrimChars(text, new char[1] { quote }, 949, 1013);
      // Depth grows by the offset just past the opening quote in the untrimmed address. For
      // example, "  'a.png'" has its quote at index 2, so Depth grows by 3.
      entry.Depth += entry.Url.IndexOf(quote) + 1;
      entry.Url = text;
    }
  }
}
