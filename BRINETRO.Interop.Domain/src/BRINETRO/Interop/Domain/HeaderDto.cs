/*
 * Holds request header values and target host details together as a plain settable data object.
 */
namespace BRINETRO.Interop.Domain
{
    public class HeaderDto
    {
        public string X_User_Id { get; set; }
        public string X_Api_Key { get; set; }
        public string Token { get; set; }
        public bool IsHttps { get; set; }
        public string HostName { get; set; }
        public string Path { get; set; }

    }
}
