/*
 * Checks that each user identity token class reports its own UserTokenType, with the base token
 * counting as Anonymous. Also checks that ConnectInfo keeps the token assigned to UserIdentity.
 */
using Fenvovo.ClientAce.OpcDaClient;
using Xunit;

namespace Fenvovo.ClientAce.Tests
{
    public class UserIdentityTokenTests
    {
        [Fact]
        public void EachTokenReportsItsKind()
        {
            Assert.Equal(UserTokenType.Anonymous, new UserIdentityToken().TokenType);
            Assert.Equal(UserTokenType.UserName, new UserIdentityTokenUserPassword().TokenType);
            Assert.Equal(UserTokenType.Certificate, new UserIdentityTokenCertificate().TokenType);
            Assert.Equal(UserTokenType.IssuedToken, new UserIdentityTokenIssuedToken().TokenType);

            ConnectInfo connectInfo = new ConnectInfo();
            connectInfo.UserIdentity = new UserIdentityTokenUserPassword();
            Assert.Equal(UserTokenType.UserName, connectInfo.UserIdentity.TokenType);
        }
    }
}
