// Replacement of the maker's library cs_net_lib (own code, not the maker's): a licence-server
// stand-in that always refuses.
namespace cs_net_lib
{
    public class Security
    {
        private static readonly Security instance = new Security();

        public static Security GetInstance() => instance;

        public string SecretProgramNameString { get; set; }

        public string SecretVersionNumberString { get; set; }

        /// <summary>No licence server is reachable from the stand-in: permission is never given.</summary>
        public bool ObtainPermission(bool showMessage) => false;
    }
}
