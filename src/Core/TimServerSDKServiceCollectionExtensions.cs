using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using System.Threading.Tasks;

namespace TimServerSDK.Core
{
    public static class TimServerSDKServiceCollectionExtensions
    {
        /// <summary>
        /// Adds the SDK's options and a default ITimServerOptionsFun that returns the bound options.
        /// </summary>
        public static IServiceCollection AddTimServerSDK(this IServiceCollection services)
        {
            return services.AddOptions().AddScoped<ITimServerOptionsFun, TimServerOptionsFun>();
        }
    }

    public class TimServerOptionsFun(IOptions<TimServerOptions> options) : ITimServerOptionsFun
    {
        public Task<TimServerOptions> GetOptionsAsync()
        {
            return Task.FromResult(options.Value);
        }
    }
}
