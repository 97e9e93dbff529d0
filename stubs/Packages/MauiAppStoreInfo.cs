// Stand-in for Maui.AppStoreInfo (not served here): no store to ask, so no upgrade is found.
namespace Maui.AppStoreInfo
{
    public interface IAppStoreInfo
    {
        Task<bool> CheckIfUpgrade();
    }

    public class AppStoreInfo : IAppStoreInfo
    {
        public static IAppStoreInfo Current { get; } = new AppStoreInfo();
        public Task<bool> CheckIfUpgrade() => Task.FromResult(false);
    }
}
