/*
 * Callback ResRoot runs after a load, with value, result code and message.
 */
namespace Tuner.Resource
{
    public delegate void ResourceCallback(string url, object value, E_Resource_ErrorCode result, string message, object param);
}
