/*
 * Registers each creatable type in this assembly whose name ends in "Service" against its
 * interfaces as a lazy singleton.
 */
using System.Reflection;
using MvvmCross.IoC;

namespace PasswordGenerator.Service;

public static class MvxBootstrapper
{
    public static void Initialize()
    {
        typeof(MvxBootstrapper).GetTypeInfo().Assembly
            .CreatableTypes()
            .EndingWith("Service")
            .AsInterfaces()
            .RegisterAsLazySingleton();
    }
}
