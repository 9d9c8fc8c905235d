// Stand-in for the maker's user-manager client library (GarvaDex.UserMgr.Client, also written
// DoubleX.UserMgr.Client): the settings row the sign-in server hands out per user.
namespace GarvaDex.UserMgr.Client
{
    /// <summary>
    /// One named setting value.
    /// </summary>
    public partial class tblSetting
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
