/*
 * Wraps the Xamarin.Essentials share sheet so callers can share text, a link or a file path.
 */
using System;
using Xamarin.Essentials;

namespace FentaLia.Services
{
    class ShareData
    {
        /// <summary>
        /// Each method is declared async void, so callers get control back at the first await and
        /// cannot await completion or catch its exceptions.
        /// </summary>
        public async void ShareText(string text)
        {
            await Share.RequestAsync(new ShareTextRequest
            {
                Text = text
            });
        }

        public async void ShareUri(string uri)
        {
            await Share.RequestAsync(new ShareTextRequest
            {
                Uri = uri
            });
        }

        public async void ShareFile(string newFile)
        {
            await Share.RequestAsync(new ShareFileRequest
            {
                File = new ShareFile(newFile)
            });
        }
    }
}
