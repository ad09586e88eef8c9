using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using PasswordGenerator.DataAccess.Repository;
using PasswordGenerator.Host;
using PasswordGenerator.Service;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PasswordGenerator.Tests;

/// <summary>
/// Runs the app through the stand-in host's setup, in a data folder of its own, with the console's
/// output kept and its input answering the popups and the sensor.
/// </summary>
public sealed class AppHost : IDisposable
{
    private readonly string dataFolder = Directory.CreateTempSubdirectory("pg-test-").FullName;
    private readonly StringWriter output = new();

    public MvxNavigationService Navigation { get; }

    public AppHost()
    {
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataFolder);
        Console.SetOut(output);
        Answer();
        Navigation = new Setup().Initialize().NavigationService;
        // App.Initialize creates the table without waiting; the tests start once it is there.
        WaitUntil(() => Mvx.IoCProvider.Resolve<IDatabaseService>().Connection.GetTableInfoAsync("PasswordEntity").Result.Count > 0);
    }

    public string Output => output.ToString();
    public HelperService Helper => (HelperService)Mvx.IoCProvider.Resolve<IHelperService>();
    public IPasswordRepository Repository => Mvx.IoCProvider.Resolve<IPasswordRepository>();
    public IEncryptionService Encryption => Mvx.IoCProvider.Resolve<IEncryptionService>();
    public IMvxMessenger Messenger => Mvx.IoCProvider.Resolve<IMvxMessenger>();
    public IMvxViewModel Top => Navigation.BackStack.LastOrDefault();

    /// <summary>
    /// The lines the person at the console types, one for each prompt.
    /// </summary>
    public void Answer(params string[] lines) => Console.SetIn(new StringReader(string.Join("\n", lines)));

    public async Task<T> Show<T>() where T : IMvxViewModel
    {
        await Navigation.Navigate<T>();
        return (T)Top;
    }

    public async Task<T> Show<T, TParameter>(TParameter parameter) where T : IMvxViewModel<TParameter>
    {
        await Navigation.Navigate<T, TParameter>(parameter);
        return (T)Top;
    }

    /// <summary>
    /// The view models do much of their work off the calling thread; this waits for its outcome.
    /// </summary>
    public static void WaitUntil(Func<bool> condition)
    {
        for (var i = 0; i < 100 && !condition(); i++)
            Thread.Sleep(50);
        Assert.True(condition());
    }

    public void Dispose()
    {
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
    }
}
