/*
 * Declares one dispatch method taking a method identifier, an API name and an argument array.
 */
namespace Helpshift
{
    /// <summary>
    /// Interface IWorkerMethodDispacther
    /// </summary>
    public interface IWorkerMethodDispacther
    {
        void resolveAndCallApi(string methodIdentifier, string api, object[] args);
    }
}
