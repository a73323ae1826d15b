// Stand-in for Android.Webkit.CookieManager: the web views' cookie jar.
using System;
using System.Collections.Generic;

namespace Android.Webkit
{
    public partial class CookieManager : Java.Lang.Object
    {
        readonly Dictionary<string, string> cookies = new Dictionary<string, string>();

        CookieManager()
        {
        }

        public static CookieManager Instance { get; } = new CookieManager();

        /// <summary>
        /// This stub replaces the value per exact URL; Android merges cookies by name.
        /// </summary>
        public virtual void SetCookie(string url, string value)
        {
            lock (cookies)
                cookies[url] = value;
        }

        public virtual string GetCookie(string url)
        {
            lock (cookies)
                return cookies.TryGetValue(url, out var value) ? value : null;
        }

        [Obsolete("deprecated")]
        public virtual void RemoveAllCookie()
        {
            lock (cookies)
                cookies.Clear();
        }
    }
}
