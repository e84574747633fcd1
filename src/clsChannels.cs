/*
 * Holds the channel and stream records the forms display, and reads or writes a whole array of
 * channels as XML through XmlSerializer. SortChannels orders an array by channel name in place and
 * then renumbers every ID to its new index. strAppDir is shared, mutable state: the category form
 * may replace it with a folder from the registry, and the other forms build data file paths from
 * it.
 */
using System.IO;
using System.Xml.Serialization;
using System.Reflection;

namespace MobileStreams
{
	/// <summary>
	/// Data classes
	/// </summary>

	public class Channel
	{
		public int ID;
		public string ChannelName;
		public string Description;
		public string ChannelLogo;
		public string URL;
		/// <summary>
		/// The category form passes 999 when the last entry of its list is chosen.
		/// </summary>
		public int Category; 		// 0 == first, 1 == second (starts with zero). 999 = no category set!!!
		/// <summary>
		/// Bound as the data source of the stream combo box on the channel details form.
		/// </summary>
		public Stream[] Streams;

		/// <summary>
		/// List and combo controls show a channel by this text.
		/// </summary>
		public override string ToString()
		{
			return ChannelName;
		}
	}

	public class Stream
	{
		public string URL;
		public string Description;


		public override string ToString()
		{
			return Description;
		}
	}

	// XML handling

	public static class XMLHandling
	{
		/* The application path (works with .Net compact framework)*/

		public static string strAppDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);

		/* load XML file from disk */

		public static Channel[] getChannels (string name) 
		{ 
			Channel[] Channels;

			XmlSerializer s = new XmlSerializer(typeof(Channel[]));

			TextReader r = new StreamReader(name);
			Channels = (Channel[]) s.Deserialize(r);
			r.Close();

			return Channels;
		}

		/* Write channels to disk */

		public static void WriteChannels (Channel[] Channels, string filename)
		{
			XmlSerializer s = new XmlSerializer(typeof(Channel[]));

			TextWriter writer = new StreamWriter(filename);
			s.Serialize(writer, Channels);
			writer.Close();
		}

		/* Sorting algorithms */

		public static void SortChannels(ref Channel[] unsorted)
		{

			// Bubble sort: each outer pass carries the largest remaining name up to index i. For
			// C, A, B the pass with i=2 gives A, C, B and then A, B, C. An empty or one-element
			// array skips the loop.
			for (int i = unsorted.Length - 1; i > 0; i--)
			{
				for (int j = 0; j < i; j++)
				{
					// string.Compare uses the current culture and orders a null name before any
					// other.
					if (string.Compare(unsorted[j].ChannelName, unsorted[j+1].ChannelName) > 0)
					{
						Channel temp = unsorted[j];
						unsorted[j] = unsorted[j+1];
						unsorted[j+1] = temp;
					}
				}
			}

			// After sorting, each ID equals the channel's index in the sorted array.
			int br=0;

			foreach (Channel chan in unsorted)
			{
				chan.ID=br;
				br++;
			}
		}
	}
}
