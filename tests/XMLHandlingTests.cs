/*
 * Checks the XMLHandling helpers directly: that SortChannels orders channels by name and renumbers
 * their IDs, and that channels written with WriteChannels come back the same from getChannels.
 */
using System.IO;
using System.Linq;
using MobileStreams;
using Xunit;

namespace MobileStreams.Tests
{
	public class XMLHandlingTests
	{
		static Channel Named(string name)
		{
			// Every channel starts with ID 7, so a changed ID can only come from renumbering.
			return new Channel { ID = 7, ChannelName = name };
		}

		[Fact]
		public void SortChannelsOrdersByNameAndRenumbers()
		{
			Channel[] channels = { Named("beta"), Named("Gamma"), Named(null), Named("alpha") };
			XMLHandling.SortChannels(ref channels);
			// The null name sorts first, and "Gamma" follows "beta", so case does not decide the
			// order.
			Assert.Equal(new[] { null, "alpha", "beta", "Gamma" }, channels.Select(c => c.ChannelName));
			Assert.Equal(new[] { 0, 1, 2, 3 }, channels.Select(c => c.ID));

			Channel[] none = new Channel[0];
			XMLHandling.SortChannels(ref none);
			Assert.Empty(none);
		}

		[Fact]
		public void WrittenChannelsReadBack()
		{
			string file = Path.GetTempFileName();
			Channel written = Named("Radio");
			written.Category = 999;
			written.Streams = new[] { new Stream { URL = "http://streams.example.org/a", Description = "a" }, new Stream { URL = "http://streams.example.org/b", Description = "b" } };
			XMLHandling.WriteChannels(new[] { written, Named("Empty") }, file);

			Channel[] read = XMLHandling.getChannels(file);
			File.Delete(file);
			Assert.Equal(new[] { "Radio", "Empty" }, read.Select(c => c.ChannelName));
			Assert.Equal(999, read[0].Category);
			Assert.Equal(new[] { "http://streams.example.org/a", "http://streams.example.org/b" }, read[0].Streams.Select(s => s.URL));
			// A channel written without streams reads back with Streams null, not an empty array.
			Assert.Null(read[1].Streams);
		}
	}
}
