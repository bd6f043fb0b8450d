using System;

namespace LANVOLIO.Tests
{
    /// <summary>
    /// Once Mono's System.Web loads in a process (the business layer looks at HttpContext.Current),
    /// it reads configuration as a web application does, from Web.config in the application folder.
    /// This marks the test domain as such an application, so the business layer sees the tests'
    /// Web.config (a copy of App.config) beside the test assembly.
    /// </summary>
    public abstract class MonoWebConfig
    {
        static MonoWebConfig()
        {
            AppDomain domain = AppDomain.CurrentDomain;
            domain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
            domain.SetData(".appPath", domain.BaseDirectory);
            domain.SetData(".appVPath", "/");
        }
    }
}
