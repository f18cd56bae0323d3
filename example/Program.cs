using System;

namespace Localization
{
	static class Program
	{
		static void Main (  )
		{
			// A caller passes each byte start XOR its decoder's constant for an unsigned assembly,
			// and each byte length XOR its decoder's length constant.
			Console . WriteLine ( ResourceStringDecoderOne . DecodeResourceString ( 1, 0 ^ 1808616872, 32 ^ 985172117 ) );

			Console . WriteLine ( ResourceStringDecoderOne . DecodeResourceString ( 2, 64 ^ 1808616872, 24 ^ 985172117 ) );

			Console . WriteLine ( ResourceStringDecoderTwo . DecodeResourceStringTwo ( 1, 0 ^ 599585298, 32 ^ 996516621 ) );

			Console . WriteLine ( ResourceStringDecoderTwo . DecodeResourceStringTwo ( 2, 64 ^ 599585298, 24 ^ 996516621 ) );
		}
	}
}
