/*
 * Checks that two ClientUser values with the same address are equal and hash alike even when their
 * names and third arguments differ, and that a different address makes them unequal.
 */
using Xunit;

namespace Interfaces.Tests
{
	public class ClientUserTests
	{
		[Fact]
		public void SameAddressSameDayIsEqualWhateverNameAndArea()
		{
			var user = new ClientUser("kim", "127.0.0.1", 1);
			var same = new ClientUser("lee", "127.0.0.1", 2);
			var other = new ClientUser("kim", "127.0.0.2", 1);

			Assert.Equal(user, same);
			Assert.Equal(user.GetHashCode(), same.GetHashCode());
			Assert.NotEqual(user, other);
		}
	}
}
