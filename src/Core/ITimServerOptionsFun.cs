/*
 * Contract for asynchronously obtaining the TimServerOptions used by SDK callers.
 */
using System.Threading.Tasks;

namespace TimServerSDK.Core
{
    public interface ITimServerOptionsFun
    {
        Task<TimServerOptions> GetOptionsAsync();
    }
}
