using System;
using System.Linq;
using Xunit;

namespace Localization . Tests
{
	// The decoders cache per id in static state, so every test uses ids of its own.
	public class DecoderTests
	{
		const int StartOne = 1808616872, SizeOne = 985172117;

		[Fact]
		public void DecoderOneMasksCachesPerIdAndDiffersAcrossIds (  )
		{
			string first, again, other;

			first = ResourceStringDecoderOne . DecodeResourceString ( 101, 0 ^ StartOne, 32 ^ SizeOne );

			again = ResourceStringDecoderOne . DecodeResourceString ( 101, 100 ^ StartOne, 8 ^ SizeOne );

			other = ResourceStringDecoderOne . DecodeResourceString ( 102, 0 ^ StartOne, 32 ^ SizeOne );

			Assert . Equal ( 16, first . Length );
			Assert . Contains ( first, c => c != '\0' );
			Assert . Same ( first, again );
			Assert . NotEqual ( first, other );
		}

		[Fact]
		public void DecoderOneThrowsPastTheResourceEndAndStillAnswers (  )
		{
			string next;

			Assert . Throws< IndexOutOfRangeException > ( (  ) => ResourceStringDecoderOne . DecodeResourceString ( 111, 250 ^ StartOne, 8 ^ SizeOne ) );

			next = ResourceStringDecoderOne . DecodeResourceString ( 112, 248 ^ StartOne, 8 ^ SizeOne );

			Assert . Equal ( 4, next . Length );
		}
	}
}
