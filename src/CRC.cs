namespace CRC {
    public static class CalcCRC {
        static ushort[] table = BuildTable();

        static ushort[] BuildTable() {
            ushort[] crcTable = new ushort[256];
            for (int i = 0; i < 256; i++) {
                ushort crc = (ushort)(i << 8);
                for (int bit = 0; bit < 8; bit++) {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
                crcTable[i] = crc;
            }
            return crcTable;
        }

        public static ushort crc16_ccitt_table(byte[] data, long length) {
            ushort crc = 0xFFFF;
            for (long i = 0; i < length; i++) {
                crc = (ushort)((crc << 8) ^ table[(crc >> 8) ^ data[i]]);
            }
            return crc;
        }
    }
}
