/*
 * Static string helpers that cut crawled URLs into host, directory and last segment, and resolve
 * relative links against a base URL. None of them uses Uri. Each works from the first ':' and
 * assumes "://" follows it, so offsets such as colon+2 and colon+3 mark the end of the scheme.
 */
namespace Crawler
{
	using System;

	using Velrinia.Application.WebSpiderFamily.UserInterface.Model;

	public class UrlHelper
    {
        public UrlHelper()
        {
        }


        public static string ExtractAfterDelimiter(string url, char delimiter)
        {
            int
                index,
                queryIndex;

            string
                part;

            index = url.IndexOf(':');

            if (index != -1)
                url = url.Substring(index + 3);


            queryIndex = url.LastIndexOf('?');

            if (queryIndex != -1)
                url = url.Substring(0, queryIndex);


            part = url.Substring(url.LastIndexOf(delimiter) + 1).Trim();

            if (part.Equals(SpiderResponse.DecodeString(1548444450, 5)))
                return null;


            return part;
        }


        /// <summary>
        /// True only when a ':' occurs before any '?', so "page?x=a:b" is false.
        /// </summary>
        public static bool HasSchemeBeforeQuery(string url)
        {
            int
                colonIndex,
                queryIndex;

            colonIndex = url.IndexOf(':');

            if (colonIndex == -1)
                return false;


            queryIndex = url.IndexOf('?');

            if (queryIndex == -1)
                return true;


            return colonIndex < queryIndex;
        }


        /// <summary>
        /// Drops two leading characters when the prefix matches, and writes the change back through
        /// ref as well as returning it.
        /// </summary>
        public static string StripLeadingSegment(ref string path)
        {
            if (path.StartsWith(StartupController.DecodeString(527354079, 4)))
                path = path.Substring(2);


            return path;
        }


        public static string CombineUrl(string baseUrl, string query, string relative)
        {
            int
                level,
                hostEnd,
                slash;

            if (relative.StartsWith(StartupController.DecodeString(527354070, 6)))
                return LoginForm.DecodeString(1304425263, 8) + relative;


            level = 0;

            hostEnd = baseUrl.IndexOf(':') + 2;

            baseUrl = baseUrl.TrimEnd(new char[] { '/' });


            if (relative.StartsWith(StringTable.DecodeString(1548161608, 1)))
            {
                slash = baseUrl.IndexOf('/', hostEnd + 1);

                if (slash != -1)
                    return baseUrl.Substring(0, slash) + relative;

                return baseUrl + relative;
            }


            // The prefix strip is re-run before each test, so stripped segments between repeated
            // parent markers do not end the count.
            while (StripLeadingSegment(ref relative).StartsWith(ProxyServerOptions.DecryptString(600300529, 5)))
            {
                relative = relative.Substring(3);

                level++;
            }


            while (level != 0)
            {
                slash = baseUrl.LastIndexOf('/');

                if (slash == hostEnd || slash == -1)
                    break;

                baseUrl = baseUrl.Substring(0, slash);

                level--;
            }


            if (query != null && relative.Length > 0 && relative[0] == '?')
                relative = query + relative;


            return baseUrl + StringTable.DecodeString(1548161615, 6) + relative;
        }


        /// <summary>
        /// Returns the URL up to and including the slash that ends its directory. A query is cut
        /// first, and its slash decides.
        /// </summary>
        public static string GetBaseDirectory(string url)
        {
            int
                queryIndex,
                dotIndex,
                slashIndex,
                colonIndex;

            queryIndex = url.LastIndexOf('?');

            if (queryIndex != -1)
            {
                url = url.Substring(0, queryIndex);

                return url.Substring(0, url.LastIndexOf('/') + 1);
            }


            if (url[url.Length - 1] == '/')
                return url;


            dotIndex = url.LastIndexOf('.');

            slashIndex = url.LastIndexOf('/');

            colonIndex = url.IndexOf(':');


            if (slashIndex == colonIndex + 2)
                return url + '/';


            if (dotIndex > slashIndex || url[slashIndex + 1] == '#')
                return url.Substring(0, slashIndex + 1);


            return url + '/';
        }


        public static string GetHostPart(string url)
        {
            int
                start,
                counter;

            url = url.TrimEnd(new char[] { '/' });

            start = url.IndexOf(':') + 3;

            counter = url.IndexOf('/', start);

            if (counter == -1)
                return url;


            return url.Substring(0, counter);
        }


        internal static char GetCharAt(string text, int index, int key1, int key2)
        {
            return text[index];
        }
    }
}
