// Stand-in start program: does what the Android launcher does, then prints the screen it ends on.
using MvvmCross;
using MvvmCross.ViewModels;
using PasswordGenerator.Core.ViewModel;
using PasswordGenerator.Host;

var setup = new Setup().Initialize();
await Mvx.IoCProvider.Resolve<IMvxAppStart>().StartAsync();

// The start screen routes off the calling thread; wait until it has moved on.
for (var i = 0; i < 200 && setup.NavigationService.BackStack.Any(x => x is StartViewModel); i++)
    await Task.Delay(50);
await Task.Delay(200);

Console.WriteLine("Screen: " + string.Join(" > ", setup.NavigationService.BackStack.Select(x => x.GetType().Name)));
