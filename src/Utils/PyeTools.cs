/*
 * Finds one query parameter by scanning a URL string, without parsing it as a Uri.
 */
using System;

namespace 配音神器.Utils
{
    public class PyeTools
    {
        /// <summary>
        /// 取 url 查询串中 name 的值，没有时返回 String.Empty
        /// </summary>
        public static String GetQueryString(String name, String url)
        {
            int start = url.IndexOf('?');
            if (start < 0)
            {
                return String.Empty;
            }
            // Drops any #fragment, and the first exactly matching name wins, so "a?x=1&x=2" gives
            // "1". Pairs without '=' are skipped, and '+' stays '+' after unescaping.
            foreach (String pair in url.Substring(start + 1).Split('#')[0].Split('&'))
            {
                String[] parts = pair.Split(new[] { '=' }, 2);
                if (parts.Length == 2 && parts[0] == name)
                {
                    return Uri.UnescapeDataString(parts[1]);
                }
            }
            return String.Empty;
        }
    }
}
