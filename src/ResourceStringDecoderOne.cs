using System;
using System.Reflection;
using System.Collections.Generic;
using System.IO;

namespace Localization
{
	static internal class ResourceStringDecoderOne
	{
		static readonly object syncRoot;

		static Dictionary< int, string > cache;

		static ResourceStringDecoderOne (  )
		{
			syncRoot = new object (  );
		}

		/// <summary>
		/// Same id always yields the same text, decoded once and then cached. The whole body holds
		/// syncRoot, so concurrent first calls cannot both reach cache.Add with one key.
		/// </summary>
		static internal string DecodeResourceString ( int id, int offset, int size )
		{
			int key;

			byte [ ] data;

			Assembly assembly;

			Stream stream;

			int start;

			byte [ ] token;

			int tokenLow, tokenHigh, length;

			byte [ ] buffer;

			int target, index;

			byte [ ] mask;

			Random random;

			int position;

			string text;

			lock ( syncRoot )
			{
				// key is both the cache key and the Random seed below, so the mask depends on id.
				key = id ^ 392043139;

				if
				(
					cache != null
					&& cache . ContainsKey ( key )
				)
				{
					return cache [ key ];
				}

				assembly = Assembly . GetExecutingAssembly (  );

				stream = assembly . GetManifestResourceStream ( "b21ebc078eff41f595a90cf5feab2dc9" );

				try
				{
					data = new byte [ stream . Length ];

					stream . Read ( data, 0, Convert . ToInt32 ( stream . Length ) );
				}
				finally
				{
					if ( stream != null )
					{
						stream . Dispose (  );
					}
				}

				start = offset;

				// start depends on the signing key token, so re-signing with another key moves
				// every read.
				token = assembly . GetName (  ) . GetPublicKeyToken (  );

				if
				(
					token != null
					&& token . Length == 8
				)
				{
					tokenLow = BitConverter . ToInt32 ( token, 0 );

					tokenHigh = BitConverter . ToInt32 ( token, 4 );

					start ^= tokenLow ^ tokenHigh;
				}
				else
				{
					start ^= 1808616872;
				}

				// length must be non-negative and start + length within data, or the copy throws.
				length = size ^ 985172117;

				buffer = new byte [ length ];

				target = 0;

				for ( index = start; index < start + length; index++ )
				{
					buffer [ target++ ] = data [ index ];
				}

				mask = new byte [ length ];

				random = new Random ( key );

				random . NextBytes ( mask );

				for ( position = 0; position < length; position++ )
				{
					buffer [ position ] ^= mask [ position ];
				}

				// UTF-16 takes two bytes per char, so length is expected to be even.
				text = System . Text . Encoding . Unicode . GetString ( buffer );

				if
				(
					cache == null
				)
				{
					cache = new Dictionary< int, string > (  );
				}

				cache . Add ( key, text );

				return text;
			}
		}
	}
}
