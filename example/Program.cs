using System;

namespace Localization
{
	static class Program
	{
		static void Main (  )
		{
			// A caller passes each byte start XOR the unsigned assembly's constant, and each byte
			// length XOR the decoder's length constant.
			Console . WriteLine ( ResourceStringDecoderOne . DecodeResourceString ( 1, 0 ^ 1808616872, 32 ^ 985172117 ) );

			Console . WriteLine ( ResourceStringDecoderOne . DecodeResourceString ( 2, 64 ^ 1808616872, 24 ^ 985172117 ) );
		}
	}
}
