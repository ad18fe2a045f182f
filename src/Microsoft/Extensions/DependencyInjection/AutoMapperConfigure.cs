/*
 * AutoMapper configuration subclass whose Configure override adds no mappings of its own.
 */
using VelraTro.AutoMapper;

namespace Microsoft.Extensions.DependencyInjection
{
    internal class AutoMapperConfigure : AutoMapperConfiguration
    {
        public AutoMapperConfigure() : base()
        {
        }

        public override void Configure()
        {
        }
    }
}
