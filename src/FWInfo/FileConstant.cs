using System.IO;

namespace MIROZA.FWInfo
{
    class FileConstant
    {
        /// <summary>
        /// Intel HEX record type codes, read from the fourth byte of each record.
        /// </summary>
        public const int DATATYPE_REC = 0;              // Data record : RECORD
        public const int DATATYPE_FILEEND = 1;          // End Of File record : FILEEND
        public const int DATATYPE_EX_SEG_ADDR = 2;      // Extended Segment Address Record : EX_SEG_ADDR    
        public const int DATATYPE_LINE_ADDR = 4;        // Extended Linear Address Record : LIN_ADDR
        public const int DATATYPE_START_LINK_REC = 5;   // Start Linear Address Record : START

        /// <summary>
        /// Motorola S-record type prefixes; S1, S2 and S3 carry 2, 3 and 4 address bytes.
        /// </summary>
        public const string s0 = "S0";
        public const string s1 = "S1";
        public const string s2 = "S2";
        public const string s3 = "S3";
        public const string s5 = "S5";
        public const string s7 = "S7";
        public const string s8 = "S8";
        public const string s9 = "S9";

        public const string BIN_EXTENSION  = ".BIN";
        public const string HEX_EXTENSION  = ".HEX";
        public const string BELMEZA_EXTENSION  = ".BELMEZA";
        public const string S19_EXTENSION  = ".S19";
        public const  string ATKS_EXTENSION = ".ATKS";
    }
}
