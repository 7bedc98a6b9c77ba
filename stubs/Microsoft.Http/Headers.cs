// Stand-in for Microsoft.Http.Headers of the WCF REST Starter Kit (RequestHeaders, StringWithOptionalQuality): only what the callers set.
namespace Microsoft.Http.Headers
{
    public class StringWithOptionalQuality
    {
        public StringWithOptionalQuality(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }

        public override string ToString()
        {
            return Value;
        }
    }

    public class RequestHeaders
    {
        public StringWithOptionalQuality Accept { get; set; }
    }
}
