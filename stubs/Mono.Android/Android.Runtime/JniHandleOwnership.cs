// Stand-in for Mono.Android's Android.Runtime (the Java runtime bridge); there is no JVM here.
namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }
}
