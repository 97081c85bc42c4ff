namespace TimServerSDK.Abp.Settings
{
    /// <summary>
    /// These keys are used both to define the settings and to read them back, so renaming one would
    /// stop previously stored values from being found.
    /// </summary>
    public static class TimServerSDKSettings
    {
        /// <summary>
        /// TimServer
        /// </summary>
        public const string GroupName = "TimServerSDK";

        /// <summary>
        /// application id of the regit apply
        /// </summary>
        public const string AppId = "TimServerSDK.AppId";

        /// <summary>
        /// password of the app id
        /// </summary>
        public const string AppSecret = "TimServerSDK.AppSecret";

        public const string Identifier = "TimServerSDK.Identifier";
    }
}
