using System;
using System.IO;
using System.Linq;
using System.Net;
using LANVOLIO.DAL;
using LANVOLIO.Utility;

namespace LANVOLIO.BAL
{
    /// <summary>
    /// Short links for SMS texts, made by the URL shortener of the settings and kept in
    /// ShortenerURLs so a link is shortened once.
    /// </summary>
    public class ShortenerURLEntity : BaseEntity
    {
        /// <summary>
        /// Returns the short link of the URL. If the shortener cannot be reached the URL itself
        /// is returned, so the SMS still carries a working link.
        /// </summary>
        public string MakeTinyURL(string url)
        {
            ShortenerURL shortenerURL = db.ShortenerURLs.Where(x => x.OriginalURL == url && x.IsActive == true).FirstOrDefault();
            if (shortenerURL != null)
            {
                return shortenerURL.ShorterURL;
            }

            string shorterURL;
            try
            {
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(CommonLogic.GetConfigValue("TinyURLApi") + Uri.EscapeDataString(url));
                using (var streamReader = new StreamReader(httpWebRequest.GetResponse().GetResponseStream()))
                {
                    shorterURL = streamReader.ReadToEnd().Trim();
                }
            }
            catch (WebException ex)
            {
                Logger.Error("Error at MakeTinyURL() " + url, ex);
                return url;
            }

            shortenerURL = db.ShortenerURLs.CreateObject();
            shortenerURL.OriginalURL = url;
            shortenerURL.ShorterURL = shorterURL;
            shortenerURL.IsActive = true;
            shortenerURL.CreatedDate = DateTime.Now;
            shortenerURL.UpdatedDate = DateTime.Now;
            db.AddToShortenerURLs(shortenerURL);
            db.SaveChanges();
            return shorterURL;
        }
    }
}
