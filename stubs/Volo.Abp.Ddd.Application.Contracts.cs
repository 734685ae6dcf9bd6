/*
 * Stand-in for Volo.Abp.Ddd.Application.Contracts (not served here): service marker and DTOs.
 */
namespace Volo.Abp.Application.Services
{
    public interface IApplicationService : IRemoteService;
}

namespace Volo.Abp.Application.Dtos
{
    public class EntityDto<TKey>
    {
        public TKey Id { get; set; } = default!;
    }

    public class PagedResultRequestDto
    {
        public int SkipCount { get; set; }

        /// <summary>
        /// Unlike the library, no range attributes bound SkipCount or MaxResultCount here.
        /// </summary>
        public int MaxResultCount { get; set; } = 10;
    }

    public record ListResultDto<T>(IReadOnlyList<T> Items);

    public record PagedResultDto<T>(long TotalCount, IReadOnlyList<T> Items) : ListResultDto<T>(Items);
}
