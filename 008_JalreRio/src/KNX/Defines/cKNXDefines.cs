namespace JalreRio.KNX.Defines
{
	public static class cKNXDefines
	{
		//Documention take from https://support.knx.org/hc/de/articles/115001455664-Welche-Datatypen-sind-f%C3%BCr-meine-Anwendung-von-KNX-bestimmt-
		/// <summary>
		/// KNX Objects DataTypes
		/// </summary>
		public enum eKnxDataType : byte
		{
			/// <summary>
			/// Members are implicit from 0 to 11. The number is a position, not a bit count, so
			/// _8_BYTE is 11.
			/// </summary>
			_1_BIT,		//Bool
			_2_BIT,		//PRIO		//One Byte  0,1,2,3	
			_3_BIT,		//4BIT_REL
			_4_BIT,		//CHAR, SCALING	//Half Byte	0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15
			_5_BIT,		//5BIT, STEPS
			_6_BIT,		//USIGNED_6bit
			_7_BIT,
			_1_BYTE,
			_2_BYTE,
			_3_BYTE,
			_4_BYTE,
			_8_BYTE,
		}

        //https://my.knx.org/en/shop/knx-specifications
        public enum eKnxPropertyDataTypes : byte
        {
            /// <summary>
            /// Values are implicit positions from 0 to 16, and reordering renumbers every later
            /// member.
            /// </summary>
            BITSET8,
            CONTROL,
            UNSIGNED_CHAR,
            UNSIGNED_INT,
            UNSIGNED_LONG,
            CHAR_BLOCK,
            SHORT_CHAR_BLOCK,
            GENERIC_01,
            GENERIC_02,
            GENERIC_03,
            GENERIC_04,
            GENERIC_05,
            GENERIC_06,
            GENERIC_07,
            GENERIC_08,
            GENERIC_09,
            GENERIC_10
        }
    }

}
