/*
 * Holds app ID, secret and identifier; an unset AppId stays 0.
 */
namespace TimServerSDK.Core
{
    public class TimServerOptions
    {
        public int AppId { get; set; }

        public string AppSecret { get; set; }

        public string Identifier { get; set; }
    }
}
