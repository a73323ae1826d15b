// Stand-in for Android.Net.Uri (an immutable URI reference).
namespace Android.Net
{
    public abstract partial class Uri : Java.Lang.Object
    {
        public static Uri Parse(string uriString) => new StringUri(uriString);

        sealed class StringUri : Uri
        {
            readonly string uri;

            public StringUri(string uri)
            {
                // A null string is kept here, whereas Android's Uri.parse throws a
                // NullPointerException.
                this.uri = uri;
            }

            public override string ToString() => uri;
        }
    }
}
