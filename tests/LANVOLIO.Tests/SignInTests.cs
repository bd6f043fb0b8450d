using System.Collections.Generic;
using Xunit;

namespace LANVOLIO.Tests
{
    public class SignInTests
    {
        [Fact]
        public void WrongPasswordShowsTheError()
        {
            SitePage page = new SiteClient().SignIn(password: "not-the-password");
            Assert.EndsWith("/Login.aspx", page.Url.AbsolutePath);
            Assert.True(page.Has("does not match our records"));
        }
    }
}
