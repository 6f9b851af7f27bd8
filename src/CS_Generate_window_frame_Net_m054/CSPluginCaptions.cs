namespace CS_Generate_window_frame_Net_m054
{
    /// <summary>
    /// The plug-in's own constants: the licence program name and version, the user-property keys
    /// for the plug-in name and the part comment, and the plug-in name.
    /// </summary>
    internal static class CSPluginCaptions
    {
        public const string _plugin_name_ = "CS_Generate_window_frame_Net_m054";

        public const string _License_plug_in_programe_name = _plugin_name_;

        public const string _License_plug_in_version = "1.0";

        public const string _key_plugin_name_key_ = "PLUGIN_NAME";

        public const string _key_id_ = "comment";
    }
}
