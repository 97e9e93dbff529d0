// Stand-in for Plugin.Maui.AppRating (not served here): prints that the store's rating was asked.
namespace Plugin.Maui.AppRating
{
    public interface IAppRating
    {
        Task PerformInAppRateAsync(bool isTestOrDebugMode = false);
    }

    public class AppRating : IAppRating
    {
        public static IAppRating Default { get; } = new AppRating();

        public Task PerformInAppRateAsync(bool isTestOrDebugMode = false)
        {
            Console.WriteLine("[store-rating] in-app rating asked");
            return Task.CompletedTask;
        }
    }
}
