/*
 * Holds shared compile-time constants: a count limit of six and several single-byte codes.
 */
namespace Universal
{
	public class Constants
	{
		public const int MAXPODS = 6;
		public const byte CHECKSUM_ERROR = 0x20;
		public const byte MERGE_BYTE = 0x15;
		public const byte rSO2_DATA = 0x01;
		public const byte SpO2_DATA = 0x02;
	}
}
