/*
 * Declares delegate types and a beam-style enum used by other WifiMonitor code. None of them
 * carries any logic.
 */
using System.Windows.Forms;

namespace WifiMonitor
{
    internal delegate object JavaScriptMethod(string methodName, object[] args);
    internal delegate void ActionNoParams();

    public delegate void LinkedImageAreaAction(LinkedImageArea sender);
    internal enum RadarBeamType
    {
        None,
        Radar,
        Sonar
    }

    public delegate void SetWhatIsMyIPAddressHandler(string ipaddress);

    public delegate void linkTestCompletedHandler(string result);

    public delegate void setupInitialLayoutHandler();
}
