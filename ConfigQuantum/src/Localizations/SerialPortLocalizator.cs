/*
 * Renders serial connection parameters as a single display string: the phone number for a modem
 * link, otherwise the port name, with a missing value shown as an empty string.
 */
using Connection.Parameters;

namespace ConfigQuantum.Localizations
{
    /// <summary>
    /// Производит локализацию ISerialParams
    /// </summary>
    public class SerialPortLocalizator: ICustomLocalize
    {
        #region ICustomLocalize Members

        public object Localize(object obj)
        {
            SerialParams serialParams = (SerialParams)obj;
            return serialParams.IsModemConnection ? serialParams.PhoneNumber ?? "" : serialParams.PortName ?? "";
        }

        #endregion
    }
}
