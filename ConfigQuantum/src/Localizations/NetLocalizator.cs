/*
 * Renders network connection parameters as host:port, so host srv with port 8080 reads srv:8080;
 * an object that is not a NetParams fails the cast.
 */
using Connection.Parameters;

namespace ConfigQuantum.Localizations
{
    /// <summary>
    /// Производит локализацию INetParams
    /// </summary>
    public class NetLocalizator: ICustomLocalize
    {
         #region ICustomLocalize Members

        public object Localize(object obj)
        {
            NetParams netParams = (NetParams)obj;
            return string.Format("{0}:{1}", netParams.HostName, netParams.Port);
        }

        #endregion
    }
}
