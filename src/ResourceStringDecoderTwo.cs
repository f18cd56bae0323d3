using System;
using System.Reflection;
using System.Collections.Generic;
using System.IO;

namespace Localization
{
	static internal class ResourceStringDecoderTwo
	{
		static readonly object syncRoot;

		static Dictionary< int, string > cache;

		static ResourceStringDecoderTwo (  )
		{
			syncRoot = new object (  );
		}

		/// <summary>
		/// Results are cached per id, and the lock spans lookup, decode and insert, so Add never
		/// sees a duplicate key.
		/// </summary>
		static internal string DecodeResourceStringTwo ( int id, int offset, int size )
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
				// key also seeds Random below; the same id regenerates the same mask bytes.
				key = id ^ 287906405;

				if
				(
					cache != null
					&& cache . ContainsKey ( key )
				)
				{
					return cache [ key ];
				}

				assembly = Assembly . GetExecutingAssembly (  );

				stream = assembly . GetManifestResourceStream ( "900aff3774524f94aacffa3773f40477" );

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

				token = assembly . GetName (  ) . GetPublicKeyToken (  );

				// An unsigned assembly or a token that is not 8 bytes uses the fixed constant
				// instead.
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
					start ^= 599585298;
				}

				// Decoded length is in bytes; start + length must stay inside data or indexing
				// throws.
				length = size ^ 996516621;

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

				// Two bytes per char; an odd length leaves a trailing byte.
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
