/*
 * Passes its message unchanged to RespondErrorException and adds no state.
 */
namespace Migrant
{
	/// <summary>
	/// 处理返回信息时发生错误！
	/// </summary>
	public class RespondErrorFromClientException:RespondErrorException
	{
		public RespondErrorFromClientException(string message) : base( message)
		{
		}
	}
}
