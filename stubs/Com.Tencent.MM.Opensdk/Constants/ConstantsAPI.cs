// Stand-in for the WeChat open SDK's ConstantsAPI (command types of requests and responses).
namespace Com.Tencent.MM.Opensdk.Constants
{
    public static partial class ConstantsAPI
    {
        public const int CommandPayByWx = 5;
    }
}
