using System;
using Xunit;

namespace Localization . Tests
{
	// The decoders cache per id in static state, so every test uses ids of its own.
	public class DecoderTests
	{
		// Calls a decoder as a caller does: byte start and byte length XOR that decoder's constants
		// for an unsigned assembly.
		static string Decode ( int decoder, int id, int byteStart, int byteLength )
		{
			if ( decoder == 1 )
			{
				return ResourceStringDecoderOne . DecodeResourceString ( id, byteStart ^ 1808616872, byteLength ^ 985172117 );
			}

			return ResourceStringDecoderTwo . DecodeResourceStringTwo ( id, byteStart ^ 599585298, byteLength ^ 996516621 );
		}

		[Theory]
		[InlineData ( 1, 101, 102 )]
		[InlineData ( 2, 201, 202 )]
		public void MasksCachesPerIdAndDiffersAcrossIds ( int decoder, int id, int otherId )
		{
			string first, again, other;

			first = Decode ( decoder, id, 0, 32 );

			again = Decode ( decoder, id, 100, 8 );

			other = Decode ( decoder, otherId, 0, 32 );

			Assert . Equal ( 16, first . Length );
			Assert . Contains ( first, c => c != '\0' );
			Assert . Same ( first, again );
			Assert . NotEqual ( first, other );
		}

		[Theory]
		[InlineData ( 1, 111, 112 )]
		[InlineData ( 2, 211, 212 )]
		public void ThrowsPastTheResourceEndAndStillAnswers ( int decoder, int id, int nextId )
		{
			Assert . Throws< IndexOutOfRangeException > ( (  ) => Decode ( decoder, id, 250, 8 ) );

			Assert . Equal ( 4, Decode ( decoder, nextId, 248, 8 ) . Length );
		}
	}
}
