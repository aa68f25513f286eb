/*
 * Declares a single-method callback contract for delivering a response of any type.
 */
namespace 配音神器.Api
{
    public interface ICallback
    {
        void OnResponse<T>(T response);
    }
}
