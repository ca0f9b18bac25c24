/*
 * Prefixes a device's error text into the message; only this assembly can construct it.
 */
namespace Migrant
{
	public class DeviceRespondException : System.Exception
	{
		internal DeviceRespondException(string message) : base(string.Format("来至设备的错误信息:{0}", 
			message))
		{
		}
	}
}
