namespace JalreRio.DALI.Constants2
{
    /// <summary>
    /// Values are set explicitly, so reordering the members does not renumber them.
    /// </summary>
    public enum eDALIInterfaceType
    {
        WIRED_BRAVILIX = 0,
        WIRELESS_THREAD = 1
    }
    
    /// <summary>
    /// One uint range holds both 8-bit and 16-bit commands. Plain codes run from 0x00 to 0x8F and
    /// the 16-bit forms start at 0x1C10000, so the two groups never collide. The all-ones reserved
    /// member lies outside both.
    /// </summary>
    public enum eDALICommand3 : uint
    {
        //Parameterless Commands / (CommandValue)
        RESERVED_DEVICE_COMMAND = 0xFFFFFFFF,                   //This command is the reserved code 2A12.0101
        /// <summary>
        /// Zero is a real command here, so an unset field or default(eDALICommand3) reads as
        /// IDENTIFY_DEVICE. RESERVED_DEVICE_COMMAND, all ones, is the value that matches no
        /// command.
        /// </summary>
        IDENTIFY_DEVICE = 0X00,                                 //8-bit COMMAND CODE Command value: 0x00 = 0 decimal
        RESET_POWER_CYCLE_SEEN = 0X01,                          //8-bit COMMAND CODE Command value: 0x01 = 1 decimal
        RESET = 0x10,                                           //8-bit COMMAND CODE Command value: 0x10 = 16 decimal
        RESET_MEMORY_BANK = 0x11,                               //8-bit COMMAND CODE Command value: 0x11 = 17 decimal
        SET_SHORT_ADDRESS = 0x14,                               //8-bit COMMAND CODE + Short Address Command value: 0x14 = 20 decimal
        ENABLE_WRITE_MEMORY = 0x15,                             //8-bit COMMAND CODE Command value: 0x15 = 21 decimal
        ENABLE_APPLICATION_CONTROLLER = 0x16,                   //8-bit COMMAND CODE Command value: 0x16 = 22 decimal
        DISABLE_APPLICATION_CONTROLLER = 0x17,                  //8-bit COMMAND CODE Command value: 0x17 = 23 decimal
        SET_OPERATING_MODE = 0x18,                              //8-bit COMMAND CODE + Operating Mode Command value: 0x18 = 24 decimal
        ADD_TO_DEVICE_GROUPS_0_15 = 0x19,                       //8-bit COMMAND CODE + Device Groups Address Command value: 0x19 = 25 decimal
        ADD_TO_DEVICE_GROUPS_16_31 = 0x1A,                      //8-bit COMMAND CODE + Device Groups Address Command value: 0x1A = 26 decimal
        REMOVE_FROM_DEVICE_GROUPS_0_15 = 0x1B,                  //8-bit COMMAND CODE + Device Groups Address Command value: 0x1B = 27 decimal
        REMOVE_FROM_DEVICE_GROUPS_16_31 = 0x1C,                 //8-bit COMMAND CODE + Device Groups Address Command value: 0x1C = 28 decimal
        START_QUIESCENT_MODE = 0x1D,                            //8-bit COMMAND CODE Command value: 0x1D = 29 decimal
        STOP_QUIESCENT_MODE = 0x1E,                             //8-bit COMMAND CODE Command value: 0x1E = 30 decimal
        ENABLE_POWER_CYCLE_NOTIFICATION = 0x1F,                 //8-bit COMMAND CODE Command value: 0x1F = 31 decimal
        DISABLE_POWER_CYCLE_NOTIFICATION = 0x20,                //8-bit COMMAND CODE Command value: 0x20 = 32 decimal
        SAVE_PERSISTENT_VARIABLES = 0x21,                       //8-bit COMMAND CODE Command value: 0x21 = 33 decimal

        //Query Commands / (CommandValue)
        QUERY_DEVICE_STATUS = 0x30,                             //8-bit COMMAND CODE Command value: 0x30 = 48 decimal
        QUERY_APPLICATION_CONTROLLER_ERROR = 0x31,              //8-bit COMMAND CODE Command value: 0x31 = 49 decimal
        QUERY_INPUT_DEVICE_ERROR = 0x32,                        //8-bit COMMAND CODE Command value: 0x32 = 50 decimal
        QUERY_MISSING_SHORT_ADDRESS = 0x33,                     //8-bit COMMAND CODE Command value: 0x33 = 51 decimal
        QUERY_VERSION_NUMBER = 0x34,                            //8-bit COMMAND CODE Command value: 0x34 = 52 decimal
        QUERY_NUMBER_OF_INSTANCES = 0x35,                       //8-bit COMMAND CODE Command value: 0x35 = 53 decimal
        QUERY_CONTENT_DTR0 = 0x36,                              //8-bit COMMAND CODE Command value: 0x36 = 54 decimal
        QUERY_CONTENT_DTR1 = 0x37,                              //8-bit COMMAND CODE Command value: 0x37 = 55 decimal
        QUERY_CONTENT_DTR2 = 0x38,                              //8-bit COMMAND CODE Command value: 0x38 = 56 decimal
        QUERY_RANDOM_ADDRESS_H = 0x39,                          //8-bit COMMAND CODE Command value: 0x39 = 57 decimal
        QUERY_RANDOM_ADDRESS_M = 0x3A,                          //8-bit COMMAND CODE Command value: 0x3A = 58 decimal
        QUERY_RANDOM_ADDRESS_L = 0x3B,                          //8-bit COMMAND CODE Command value: 0x3B = 59 decimal
        READ_MEMORY_LOCATION = 0x3C,                            //8-bit COMMAND CODE Command value: 0x3C = 60 decimal
        QUERY_APPLICATION_CONTROLLER_ENABLED = 0x3D,            //8-bit COMMAND CODE Command value: 0x3D = 61 decimal
        QUERY_OPERATING_MODE = 0x3E,                            //8-bit COMMAND CODE Command value: 0x3E = 62 decimal
        QUERY_MANUFACTURER_SPECIFIC_MODE = 0x3F,                //8-bit COMMAND CODE Command value: 0x3F = 63 decimal
        QUERY_QUIESCENT_MODE = 0x40,                            //8-bit COMMAND CODE Command value: 0x40 = 64 decimal
        QUERY_DEVICE_GROUPS_0_7 = 0x41,                         //8-bit COMMAND CODE Command value: 0x41 = 65 decimal
        QUERY_DEVICE_GROUPS_8_15 = 0x42,                        //8-bit COMMAND CODE Command value: 0x42 = 66 decimal
        QUERY_DEVICE_GROUPS_16_23 = 0x43,                       //8-bit COMMAND CODE Command value: 0x43 = 67 decimal
        QUERY_DEVICE_GROUPS_24_31 = 0x44,                       //8-bit COMMAND CODE Command value: 0x44 = 68 decimal
        QUERY_POWER_CYCLE_NOTIFICATION = 0x45,                  //8-bit COMMAND CODE Command value: 0x45 = 69 decimal
        QUERY_DEVICE_CAPABILITIES = 0x46,                       //8-bit COMMAND CODE Command value: 0x46 = 70 decimal
        QUERY_EXTENDED_VERSION_NUMBER = 0x47,                   //8-bit COMMAND CODE Command value: 0x47 = 71 decimal
        QUERY_RESET_STATE = 0x48,                               //8-bit COMMAND CODE Command value: 0x48 = 72 decimal
        QUERY_APPLICATION_CONTROLLER_ALWAYS_ACTIVE = 0x49,      //8-bit COMMAND CODE Command value: 0x49 = 73 decimal

        //Commands with 8-bit Data / (CommandValue)
        SET_EVENT_PRIORITY = 0x61,                              //The event message bit pattern will be defined within the Control devices chapter. Command value: 0x61 = 97 decimal
        QUERY_EVENT_PRIORITY = 0x84,                            //8-bit COMMAND CODE + Event Priority Command value: 0x84 = 132 decimal
        QUERY_FEATURE_TYPE = 0x8E,                              //8-bit COMMAND CODE + Feature instance type Command value: 0x8E = 142 decimal
        QUERY_NEXT_FEATURE_TYPE = 0x8F,                         //8-bit COMMAND CODE + Feature instance type Command value: 0x8F = 143 decimal
        /// <summary>
        /// OPCODE, 0x0F000000, is higher than every other member here except the reserved one. The
        /// same number is OPCODE in eDALICommand5 and eDALICommand7 and INPUT_NOTIFICATION in
        /// eDALICommand6. A cast between these enums keeps the number, not its meaning.
        /// </summary>
        OPCODE = 0x0F000000,

        //Commands with 16-bit Data / (CommandValue + [Device Bank] + [Offset] + Data)
        TERMINATE = 0x1C10000,                                  //8-bit COMMAND CODE and 8 bits “zero” Command value: 0x1C10000 = 29425664 decimal
        /// <summary>
        /// In the 16-bit forms, bits 8 to 15 carry the sub-opcode and the low byte is left zero for
        /// the data. For example, DTR0 with data 0x55 is 0x1C13000 | 0x55 = 0x1C13055. Anything
        /// wider than a byte OR-ed in would change the sub-opcode.
        /// </summary>
        INITIALISE = 0x1C10100,                                 //8-bit COMMAND CODE + Address.H Command value: 0x1C10100 = 29425920 decimal
        RANDOMISE = 0x1C10200,                                  //8-bit COMMAND CODE and 8 bits “zero” Command value: 0x1C10200 = 29426176 decimal
        COMPARE = 0x1C10300,                                    //8-bit COMMAND CODE and 8 bits “zero” Command value: 0x1C10300 = 29426432 decimal
        WITHDRAW = 0x1C10400,                                   //8-bit COMMAND CODE and 8 bits “zero” Command value: 0x1C10400 = 29426688 decimal
        SEARCHADDRH = 0x1C10500,                                //16-bit Command value: 0x1C10500 = 29426944 decimal
        SEARCHADDRM = 0x1C10600,                                //16-bit Command value: 0x1C10600 = 29427200 decimal
        SEARCHADDRL = 0x1C10700,                                //16-bit Command value: 0x1C10700 = 29427456 decimal
        PROGRAM_SHORT_ADDRESS = 0x1C10800,                      //8-bit COMMAND CODE + Short Address Command value: 0x1C10800 = 29427712 decimal
        VERIFY_SHORT_ADDRESS = 0x1C10900,                       //8-bit COMMAND CODE + Short Address Command value: 0x1C10900 = 29427968 decimal
        QUERY_SHORT_ADDRESS = 0x1C10A00,                        //8-bit COMMAND CODE and 8 bits “zero” Command value: 0x1C10A00 = 29428224 decimal
        WRITE_MEMORY_LOCATION = 0x1C12000,                      //8-bit COMMAND CODE and 8 bits “zero” Command value: 0x1C12000 = 29433856 decimal
        WRITE_MEMORY_LOCATION_NO_REPLY = 0x1C12100,             //8-bit COMMAND CODE and 8 bits “zero” Command value: 0x1C12100 = 29434112 decimal
        DTR0 = 0x1C13000,                                       //8-bit COMMAND CODE and 8 bits “zero” Command value: 0x1C13000 = 29437952 decimal 
        DTR1 = 0x1C13100,                                       //8-bit COMMAND CODE and 8 bits “zero” Command value: 0x1C13100 = 29438208 decimal  
        DTR2 = 0x1C13200,                                       //8-bit COMMAND CODE and 8 bits “zero” Command value: 0x1C13200 = 29438464 decimal  
        SEND_TESTFRAME = 0x1C13300,                             //8-bit COMMAND CODE + Test Information Command value: 0x1C13300 = 29438720 decimal  
        /// <summary>
        /// DIRECT_WRITE_MEMORY, DTR1_DTR0 and DTR2_DTR1 leave the low 16 bits zero, which leaves
        /// room for two data bytes instead of one.
        /// </summary>
        DIRECT_WRITE_MEMORY = 0x1C50000,                        //8-bit COMMAND CODE and 8 bits “zero” Command value: 0x1C50000 = 29687808 decimal 
        DTR1_DTR0 = 0x1C70000,                                  //8-bit COMMAND CODE + DTR0 Command value: 0x1C70000 = 29818880 decimal 
        DTR2_DTR1 = 0x1C90000                                   //8-bit COMMAND CODE + DTR1 Command value: 0x1C90000 = 29949952 decimal
    }

    /// <summary>
    /// Instance commands of the input-device standard. Instance-type members (ITn) are
    /// ((t + 1) &lt;&lt; 28) + opcode - (t - 1) * 16, so PreProcessCommand gets the opcode back by the
    /// reverse step; the other members are 0x01000000 | opcode. The opcodes are the ones that
    /// cDALIHelper4.GetCommandFromFrame decodes.
    /// </summary>
    public enum eDALICommand4 : uint
    {
        RESERVED_INSTANCE_COMMAND = 0xFFFFFFFF,
        OPCODE = 0x0F000000,
        IT301_SET_SHORT_TIMER = 0x20000000,                  // opcode 0
        IT301_SET_DOUBLE_TIMER = 0x20000001,                 // opcode 1
        IT301_SET_REPEAT_TIMER = 0x20000002,                 // opcode 2
        IT301_SET_STUCK_TIMER = 0x20000003,                  // opcode 3
        IT301_QUERY_SHORT_TIMER = 0x2000000A,                // opcode 10
        IT301_QUERY_SHORT_TIMER_MIN = 0x2000000B,            // opcode 11
        IT301_QUERY_DOUBLE_TIMER = 0x2000000C,               // opcode 12
        IT301_QUERY_DOUBLE_TIMER_MIN = 0x2000000D,           // opcode 13
        IT301_QUERY_REPEAT_TIMER = 0x2000000E,               // opcode 14
        IT301_QUERY_STUCK_TIMER = 0x2000000F,                // opcode 15
        IT302_SET_REPORT_TIMER = 0x30000000,                 // opcode 16
        IT302_SET_DEADTIME_TIMER = 0x30000001,               // opcode 17
        IT302_QUERY_DEADTIME_TIMER = 0x3000000D,             // opcode 29
        IT302_QUERY_REPORT_TIMER = 0x3000000E,               // opcode 30
        IT302_QUERY_SWITCH = 0x3000000F,                     // opcode 31
        IT303_CATCH_MOVEMENT = 0x40000000,                   // opcode 32
        IT303_SET_HOLD_TIMER = 0x40000001,                   // opcode 33
        IT303_SET_REPORT_TIMER = 0x40000002,                 // opcode 34
        IT303_SET_DEADTIME_TIMER = 0x40000003,               // opcode 35
        IT303_CANCEL_HOLD_TIMER = 0x40000004,                // opcode 36
        IT303_SET_DETECTION_RANGE = 0x40000005,              // opcode 37
        IT303_SET_SENSITIVITY = 0x40000006,                  // opcode 38
        IT303_QUERY_INSTANCE_CAPABILITIES = 0x40000009,      // opcode 41
        IT303_QUERY_DETECTION_RANGE = 0x4000000A,            // opcode 42
        IT303_QUERY_SENSITIVITY = 0x4000000B,                // opcode 43
        IT303_QUERY_DEADTIME_TIMER = 0x4000000C,             // opcode 44
        IT303_QUERY_HOLD_TIMER = 0x4000000D,                 // opcode 45
        IT303_QUERY_REPORT_TIMER = 0x4000000E,               // opcode 46
        IT303_QUERY_CATCHING = 0x4000000F,                   // opcode 47
        IT304_SET_REPORT_TIMER = 0x50000000,                 // opcode 48
        IT304_SET_HYSTERESIS = 0x50000001,                   // opcode 49
        IT304_SET_DEADTIME_TIMER = 0x50000002,               // opcode 50
        IT304_SET_HYSTERESIS_MIN = 0x50000003,               // opcode 51
        IT304_QUERY_HYSTERESIS_MIN = 0x5000000C,             // opcode 60
        IT304_QUERY_DEADTIME_TIMER = 0x5000000D,             // opcode 61
        IT304_QUERY_REPORT_TIMER = 0x5000000E,               // opcode 62
        IT304_QUERY_HYSTERESIS = 0x5000000F,                 // opcode 63
        SET_EVENT_PRIORITY = 0x01000061,                     // opcode 97
        ENABLE_INSTANCE = 0x01000062,                        // opcode 98
        DISABLE_INSTANCE = 0x01000063,                       // opcode 99
        SET_PRIMARY_INSTANCE_GROUP = 0x01000064,             // opcode 100
        SET_INSTANCE_GROUP_1 = 0x01000065,                   // opcode 101
        SET_INSTANCE_GROUP_2 = 0x01000066,                   // opcode 102
        SET_EVENT_SCHEME = 0x01000067,                       // opcode 103
        SET_EVENT_FILTER = 0x01000068,                       // opcode 104
        QUERY_INSTANCE_TYPE = 0x01000080,                    // opcode 128
        QUERY_RESOLUTION = 0x01000081,                       // opcode 129
        QUERY_INSTANCE_ERROR = 0x01000082,                   // opcode 130
        QUERY_INSTANCE_STATUS = 0x01000083,                  // opcode 131
        QUERY_EVENT_PRIORITY = 0x01000084,                   // opcode 132
        QUERY_INSTANCE_ENABLED = 0x01000086,                 // opcode 134
        QUERY_PRIMARY_INSTANCE_GROUP = 0x01000088,           // opcode 136
        QUERY_INSTANCE_GROUP_1 = 0x01000089,                 // opcode 137
        QUERY_INSTANCE_GROUP_2 = 0x0100008A,                 // opcode 138
        QUERY_EVENT_SCHEME = 0x0100008B,                     // opcode 139
        QUERY_INPUT_VALUE = 0x0100008C,                      // opcode 140
        QUERY_INPUT_VALUE_LATCH = 0x0100008D,                // opcode 141
        QUERY_FEATURE_TYPE = 0x0100008E,                     // opcode 142
        QUERY_NEXT_FEATURE_TYPE = 0x0100008F,                // opcode 143
        QUERY_EVENT_FILTER_0_7 = 0x01000090,                 // opcode 144
        QUERY_EVENT_FILTER_8_15 = 0x01000091,                // opcode 145
        QUERY_EVENT_FILTER_16_23 = 0x01000092                // opcode 146
    }

    /// <summary>
    /// Feature commands set bit 28 (0x10000000) above the 8-bit code. That bit is higher than every
    /// value in eDALICommand3 except its reserved member, so the two sets never overlap as plain
    /// numbers.
    /// </summary>
    public enum eDALICommand5 : uint
    {
        //Special Commands / (CommandValue)
        RESERVED_FEATURE_COMMAND = 0xFFFFFFFF,//This command is reserved code 2A12.0501
        //8-bit Feedback Commands / (CommandValue + [Parameter])
        OPCODE = 0x0F000000,
        /// <summary>
        /// The 8-bit code is the low byte, for example 0x10000010 &amp; 0xFF = 0x10.
        /// </summary>
        FT332_ACTIVATE_FEEDBACK = (0x10000000 | 0x10),                              //8-bit COMMAND CODE Command value: 0x10 = 16 decimal
        FT332_STOP_FEEDBACK = (0x10000000 | 0X11),                                  //8-bit COMMAND CODE Command value: 0x11 = 17 decimal
        /// <summary>
        /// Members are not listed in code order. SELECT_FEEDBACK uses 0x20, above the 0x10 to 0x18
        /// set commands, and the codes are spread out, so keep each low byte unique when adding
        /// one.
        /// </summary>
        FT332_SELECT_FEEDBACK = (0x10000000 | 0x20),                                //8-bit COMMAND CODE + Feedback
        FT332_SET_FEEDBACK_TIMING = (0x10000000 | 0X12),                           //8-bit COMMAND CODE + Remote Feedback Activation Time
        FT332_SET_ACTIVE_FEEDBACK_BRIGHTNESS = (0x10000000 | 0X13),                 //8-bit COMMAND CODE + Visual Feedback Arc Power
        FT332_SET_ACTIVE_FEEDBACK_COLOUR = (0x10000000 | 0X14),                     //8-bit COMMAND CODE + Visual Feedback Colour
        FT332_SET_INACTIVE_FEEDBACK_BRIGHTNESS = (0x10000000 | 0X15),               //8-bit COMMAND CODE + Visual Inactive Feedback Arc Power
        FT332_SET_INACTIVE_FEEDBACK_COLOUR = (0x10000000 | 0X16),                   //8-bit COMMAND CODE + Visual Inactive Feedback Colour
        FT332_SET_ACTIVE_FEEDBACK_VOLUME = (0x10000000 | 0X17),                     //8-bit COMMAND CODE + Audible Feedback Volume
        FT332_SET_ACTIVE_FEEDBACK_PITCH = (0x10000000 | 0X18),                      //8-bit COMMAND CODE + Audible Feedback Pitch
        /// <summary>
        /// The queries count down from 0x4F to 0x46. Their low bytes overlap numerically with the
        /// 8-bit query codes of eDALICommand3, so only bit 28 keeps them apart as uints.
        /// </summary>
        FT332_QUERY_FEEDBACK_CAPABILITY = (0x10000000 | 0x4F),                      //8-bit COMMAND CODE Command value: 0x4F = 79 decimal
        FT332_QUERY_FEEDBACK_ACTIVE = (0x10000000 | 0X4E),                          //8-bit COMMAND CODE Command value: 0x4E = 78 decimal
        FT332_QUERY_FEEDBACK_TIMING = (0x10000000 | 0X4D),                          //8-bit COMMAND CODE Command value: 0x4D = 77 decimal
        FT332_QUERY_ACTIVE_FEEDBACK_BRIGHTNESS = (0x10000000 | 0X4C),               //8-bit COMMAND CODE Command value: 0x4C = 76 decimal
        FT332_QUERY_ACTIVE_FEEDBACK_COLOUR = (0x10000000 | 0X4B),                   //8-bit COMMAND CODE Command value: 0x4B = 75 decimal
        FT332_QUERY_INACTIVE_FEEDBACK_BRIGHTNESS = (0x10000000 | 0X4A),             //8-bit COMMAND CODE Command value: 0x4A = 74 decimal
        FT332_QUERY_INACTIVE_FEEDBACK_COLOUR = (0x10000000 | 0X49),                 //8-bit COMMAND CODE Command value: 0x49 = 73 decimal
        FT332_QUERY_ACTIVE_FEEDBACK_VOLUME = (0x10000000 | 0X48),                   //8-bit COMMAND CODE Command value: 0x48 = 72 decimal
        FT332_QUERY_ACTIVE_FEEDBACK_PITCH = (0x10000000 | 0X47),                    //8-bit COMMAND CODE Command value: 0x47 = 71 decimal
        FT332_QUERY_FEEDBACK_COLOUR_CAPABILITY = (0x10000000 | 0X46)                //8-bit COMMAND CODE Command value: 0x46 = 70 decimal
    }

    /// <summary>
    /// INPUT_NOTIFICATION has the same number as OPCODE in the other command enums. So a bare uint
    /// does not show which enum it belongs to, and the enum type has to travel with the value.
    /// </summary>
    public enum eDALICommand6 : uint
    {
        //Event6 messages (event notification from device) 2A21.0613
        RESERVED_EVENT = 0xFFFFFFFF,                                                //This command is reserved code FFFFFFFF (32 bits, all ones) - no event sent from device
        //6-bit Commands / ( Bit 23 to Bit 18 [Coding = 000000 bin] Command value: 251658240 decimal )
        INPUT_NOTIFICATION = 0x0F000000,
        //Power notification detection / (CommandValue)
        POWER_NOTIFICATION = 0x1FEE000
    }

    public enum eDALICommand7 : uint
    {
        //Firmware Commands
        //FW Special command / (CommandValue)
        RESERVED_COMMAND = 0xFFFFFFFF,																		//Reserved Command         
        /// <summary>
        /// Bits 8 to 15 count up as a sub-opcode from 0x00 to 0x0A. For example,
        /// QUERY_BLOCK_0_ACCEPTED = 0xFB0000 + 0x0A * 0x100 = 0xFB0A00. The next free code would be
        /// 0xFB0B00.
        /// </summary>
        START_FW_TRANSFER = 0xFB0000,                                                                       //8-bit COMMAND CODE Command value: 0xFB0000 = 16449536 decimal 
        RESTART_FW = 0xFB0100,                                                                              //8-bit COMMAND CODE Command value: 0xFB0100 = 16449792 decimal 
        ENABLE_RESTART = 0xFB0200,                                                                          //8-bit COMMAND CODE Command value: 0xFB0200 = 16450048 decimal 
        FINISH_FW_UPDATE = 0xFB0300,                                                                        //8-bit COMMAND CODE Command value: 0xFB0300 = 16450304 decimal 
        CANCEL_FW_UPDATE = 0xFB0400,                                                                        //8-bit COMMAND CODE Command value: 0xFB0400 = 16450560 decimal 
        QUERY_FW_UPDATE_FEATURES = 0xFB0500,                                                                //8-bit COMMAND CODE Command value: 0xFB0500 = 16450816 decimal 
        QUERY_FW_RESTART_ENABLED = 0xFB0600,                                                                //8-bit COMMAND CODE Command value: 0xFB0600 = 16451072 decimal 
        QUERY_FW_UPDATE_RECEIVER_READY = 0xFB0700,                                                          //8-bit COMMAND CODE Command value: 0xFB0700 = 16451328 decimal 
        QUERY_BLOCK_INCOMPLETE_OR_FAULT = 0xFB0800,                                                         //8-bit COMMAND CODE Command value: 0xFB0800 = 16451584 decimal 
        QUERY_FW_UPDATE_VERSION = 0xFB0900,                                                                 //8-bit COMMAND CODE Command value: 0xFB0900 = 16451840 decimal 
        QUERY_BLOCK_0_ACCEPTED = 0xFB0A00,                                                                  //8-bit COMMAND CODE Command value: 0xFB0A00 = 16452096 decimal 

        //FW Commands with 16-bit Data / (CommandValue + [Block Offset] + Data)
        OPCODE = 0x0F000000,
        /// <summary>
        /// BEGIN_BLOCK and TRANSFER_BLOCK leave the low 16 bits zero, so the block offset and data
        /// can be OR-ed in without touching the command bits.
        /// </summary>
        BEGIN_BLOCK = 0x1CB0000,                                                                            //8-bit COMMAND CODE + offset. MSB Command value: 0x1CB0000 = 30081024 decimal 
        TRANSFER_BLOCK = 0x1BD0000,                                                                         //8-bit COMMAND CODE Command value: 0x1BD0000 = 29163520 decimal 
    }

    /// <summary>
    /// Every byte value from 0x00 to 0xFF has a member, so casting any reply byte gives a named
    /// value. From U11 upward, the number in the name equals the value, for example U11 = 0x0B.
    /// </summary>
    public enum eDALIDeviceType2 : byte
    {
        FLUORESCENT = 0x00,
        EMERGENCY = 0x01,
        DISCHARGE = 0x02,
        HALOGEN = 0x03,
        SUPPLY_VOLTAGE = 0x04,
        DIGITAL_TO_DC = 0x05,
        LED = 0x06,
        SWITCHING = 0x07,
        COLOUR = 0x08,
        SEQUENCER = 0x09,
        OPTICAL = 0x0A,
        U11 = 0x0B,
        U12 = 0x0C,
        U13 = 0x0D,
        U14 = 0x0E,
        U15 = 0x0F,
        U16 = 0x10,
        U17 = 0x11,
        U18 = 0x12,
        U19 = 0x13,
        U20 = 0x14,
        U21 = 0x15,
        U22 = 0x16,
        U23 = 0x17,
        U24 = 0x18,
        U25 = 0x19,
        U26 = 0x1A,
        U27 = 0x1B,
        U28 = 0x1C,
        U29 = 0x1D,
        U30 = 0x1E,
        U31 = 0x1F,
        U32 = 0x20,
        U33 = 0x21,
        U34 = 0x22,
        U35 = 0x23,
        U36 = 0x24,
        U37 = 0x25,
        U38 = 0x26,
        U39 = 0x27,
        U40 = 0X28,
        U41 = 0x29,
        U42 = 0x2A,
        U43 = 0x2B,
        U44 = 0x2C,
        U45 = 0x2D,
        U46 = 0x2E,
        U47 = 0x2F,
        U48 = 0x30,
        U49 = 0x31,
        U50 = 0x32,
        U51 = 0x33,
        U52 = 0x34,
        U53 = 0x35,
        U54 = 0x36,
        U55 = 0x37,
        U56 = 0X38,
        U57 = 0x39,
        U58 = 0x3A,
        U59 = 0x3B,
        U60 = 0x3C,
        U61 = 0x3D,
        U62 = 0x3E,
        U63 = 0x3F,
        U64 = 0x40,
        U65 = 0x41,
        U66 = 0x42,
        U67 = 0x43,
        U68 = 0x44,
        U69 = 0x45,
        U70 = 0x46,
        U71 = 0x47,
        U72 = 0x48,
        U73 = 0x49,
        U74 = 0x4A,
        U75 = 0x4B,
        U76 = 0x4C,
        U77 = 0x4D,
        U78 = 0x4E,
        U79 = 0x4F,
        U80 = 0X50,
        U81 = 0x51,
        U82 = 0x52,
        U83 = 0x53,
        U84 = 0x54,
        U85 = 0x55,
        U86 = 0x56,
        U87 = 0x57,
        U88 = 0x58,
        U89 = 0x59,
        U90 = 0x5A,
        U91 = 0x5B,
        U92 = 0x5C,
        U93 = 0x5D,
        U94 = 0x5E,
        U95 = 0x5F,
        U96 = 0x60,
        U97 = 0x61,
        U98 = 0x62,
        U99 = 0x63,
        U100 = 0x64,
        U101 = 0x65,
        U102 = 0x66,
        U103 = 0x67,
        U104 = 0x68,
        U105 = 0x69,
        U106 = 0x6A,
        U107 = 0x6B,
        U108 = 0x6C,
        U109 = 0x6D,
        U110 = 0x6E,
        U111 = 0x6F,
        U112 = 0x70,
        U113 = 0x71,
        U114 = 0x72,
        U115 = 0x73,
        U116 = 0x74,
        U117 = 0x75,
        U118 = 0x76,
        U119 = 0x77,
        U120 = 0x78,
        U121 = 0x79,
        U122 = 0x7A,
        U123 = 0x7B,
        U124 = 0x7C,
        U125 = 0x7D,
        U126 = 0x7E,
        U127 = 0X7F,
        U128 = 0x80,
        U129 = 0x81,
        U130 = 0x82,
        U131 = 0x83,
        U132 = 0x84,
        U133 = 0x85,
        U134 = 0x86,
        U135 = 0x87,
        U136 = 0x88,
        U137 = 0x89,
        U138 = 0x8A,
        U139 = 0x8B,
        U140 = 0X8C,
        U141 = 0x8D,
        U142 = 0x8E,
        U143 = 0x8F,
        U144 = 0x90,
        U145 = 0x91,
        U146 = 0x92,
        U147 = 0x93,
        U148 = 0x94,
        U149 = 0x95,
        U150 = 0x96,
        U151 = 0x97,
        U152 = 0x98,
        U153 = 0x99,
        U154 = 0x9A,
        U155 = 0x9B,
        U156 = 0x9C,
        U157 = 0x9D,
        U158 = 0x9E,
        U159 = 0x9F,
        U160 = 0xA0,
        U161 = 0xA1,
        U162 = 0xA2,
        U163 = 0xA3,
        U164 = 0xA4,
        U165 = 0xA5,
        U166 = 0xA6,
        U167 = 0xA7,
        U168 = 0xA8,
        U169 = 0xA9,
        U170 = 0xAA,
        U171 = 0xAB,
        U172 = 0xAC,
        U173 = 0xAD,
        U174 = 0xAE,
        U175 = 0xAF,
        U176 = 0xB0,
        U177 = 0xB1,
        U178 = 0xB2,
        U179 = 0xB3,
        U180 = 0xB4,
        U181 = 0xB5,
        U182 = 0xB6,
        U183 = 0xB7,
        U184 = 0xB8,
        U185 = 0xB9,
        U186 = 0xBA,
        U187 = 0xBB,
        U188 = 0xBC,
        U189 = 0xBD,
        U190 = 0xBE,
        U191 = 0xBF,
        U192 = 0xC0,
        U193 = 0xC1,
        U194 = 0xC2,
        U195 = 0xC3,
        U196 = 0xC4,
        U197 = 0xC5,
        U198 = 0xC6,
        U199 = 0xC7,
        U200 = 0xC8,
        U201 = 0xC9,
        U202 = 0xCA,
        U203 = 0xCB,
        U204 = 0xCC,
        U205 = 0xCD,
        U206 = 0xCE,
        U207 = 0xCF,
        U208 = 0xD0,
        U209 = 0xD1,
        U210 = 0xD2,
        U211 = 0xD3,
        U212 = 0xD4,
        U213 = 0xD5,
        U214 = 0xD6,
        U215 = 0xD7,
        U216 = 0xD8,
        U217 = 0xD9,
        U218 = 0xDA,
        U219 = 0xDB,
        U220 = 0xDC,
        U221 = 0xDD,
        U222 = 0xDE,
        U223 = 0xDF,
        U224 = 0xE0,
        U225 = 0xE1,
        U226 = 0xE2,
        U227 = 0xE3,
        U228 = 0xE4,
        U229 = 0xE5,
        U230 = 0xE6,
        U231 = 0xE7,
        U232 = 0xE8,
        U233 = 0xE9,
        U234 = 0xEA,
        U235 = 0xEB,
        U236 = 0xEC,
        U237 = 0xED,
        U238 = 0xEE,
        U239 = 0xEF,
        U240 = 0xF0,
        U241 = 0xF1,
        U242 = 0xF2,
        U243 = 0xF3,
        U244 = 0xF4,
        U245 = 0xF5,
        U246 = 0xF6,
        U247 = 0xF7,
        U248 = 0xF8,
        U249 = 0xF9,
        U250 = 0xFA,
        U251 = 0xFB,
        U252 = 0xFC,
        U253 = 0xFD,
        U254 = 0xFE,
        U255 = 0xFF
    }

    /// <summary>
    /// As in eDALIDeviceType2, every byte value has a member, and Un has the value n.
    /// </summary>
    public enum eDALIInstanceType2 : byte
    {
        GENERIC_PURPOSE = 0x00,
        PUSH_BUTTONS = 0x01,
        ABSOLUTE_INPUTS = 0x02,
        OCCUPANCY_SENSOR = 0x03,
        /// <summary>
        /// LIGHT_SENSOR and U4 share 0x04. They compare equal, a switch cannot list both as cases,
        /// and Enum.ToString on 4 may return either name.
        /// </summary>
        LIGHT_SENSOR = 0x04,
        U4 = 0x04,
        U5 = 0x05,
        U6 = 0x06,
        U7 = 0x07,
        U8 = 0x08,
        U9 = 0x09,
        U10 = 0x0A,
        U11 = 0x0B,
        U12 = 0x0C,
        U13 = 0x0D,
        U14 = 0x0E,
        U15 = 0x0F,
        U16 = 0x10,
        U17 = 0x11,
        U18 = 0x12,
        U19 = 0x13,
        U20 = 0x14,
        U21 = 0x15,
        U22 = 0x16,
        U23 = 0x17,
        U24 = 0x18,
        U25 = 0x19,
        U26 = 0x1A,
        U27 = 0x1B,
        U28 = 0x1C,
        U29 = 0x1D,
        U30 = 0x1E,
        U31 = 0x1F,
        U32 = 0x20,
        U33 = 0x21,
        U34 = 0x22,
        U35 = 0x23,
        U36 = 0x24,
        U37 = 0x25,
        U38 = 0x26,
        U39 = 0x27,
        U40 = 0X28,
        U41 = 0x29,
        U42 = 0x2A,
        U43 = 0x2B,
        U44 = 0x2C,
        U45 = 0x2D,
        U46 = 0x2E,
        U47 = 0x2F,
        U48 = 0x30,
        U49 = 0x31,
        U50 = 0x32,
        U51 = 0x33,
        U52 = 0x34,
        U53 = 0x35,
        U54 = 0x36,
        U55 = 0x37,
        U56 = 0X38,
        U57 = 0x39,
        U58 = 0x3A,
        U59 = 0x3B,
        U60 = 0x3C,
        U61 = 0x3D,
        U62 = 0x3E,
        U63 = 0x3F,
        U64 = 0x40,
        U65 = 0x41,
        U66 = 0x42,
        U67 = 0x43,
        U68 = 0x44,
        U69 = 0x45,
        U70 = 0x46,
        U71 = 0x47,
        U72 = 0x48,
        U73 = 0x49,
        U74 = 0x4A,
        U75 = 0x4B,
        U76 = 0x4C,
        U77 = 0x4D,
        U78 = 0x4E,
        U79 = 0x4F,
        U80 = 0X50,
        U81 = 0x51,
        U82 = 0x52,
        U83 = 0x53,
        U84 = 0x54,
        U85 = 0x55,
        U86 = 0x56,
        U87 = 0x57,
        U88 = 0x58,
        U89 = 0x59,
        U90 = 0x5A,
        U91 = 0x5B,
        U92 = 0x5C,
        U93 = 0x5D,
        U94 = 0x5E,
        U95 = 0x5F,
        U96 = 0x60,
        U97 = 0x61,
        U98 = 0x62,
        U99 = 0x63,
        U100 = 0x64,
        U101 = 0x65,
        U102 = 0x66,
        U103 = 0x67,
        U104 = 0x68,
        U105 = 0x69,
        U106 = 0x6A,
        U107 = 0x6B,
        U108 = 0x6C,
        U109 = 0x6D,
        U110 = 0x6E,
        U111 = 0x6F,
        U112 = 0x70,
        U113 = 0x71,
        U114 = 0x72,
        U115 = 0x73,
        U116 = 0x74,
        U117 = 0x75,
        U118 = 0x76,
        U119 = 0x77,
        U120 = 0x78,
        U121 = 0x79,
        U122 = 0x7A,
        U123 = 0x7B,
        U124 = 0x7C,
        U125 = 0x7D,
        U126 = 0x7E,
        U127 = 0X7F,
        U128 = 0x80,
        U129 = 0x81,
        U130 = 0x82,
        U131 = 0x83,
        U132 = 0x84,
        U133 = 0x85,
        U134 = 0x86,
        U135 = 0x87,
        U136 = 0x88,
        U137 = 0x89,
        U138 = 0x8A,
        U139 = 0x8B,
        U140 = 0X8C,
        U141 = 0x8D,
        U142 = 0x8E,
        U143 = 0x8F,
        U144 = 0x90,
        U145 = 0x91,
        U146 = 0x92,
        U147 = 0x93,
        U148 = 0x94,
        U149 = 0x95,
        U150 = 0x96,
        U151 = 0x97,
        U152 = 0x98,
        U153 = 0x99,
        U154 = 0x9A,
        U155 = 0x9B,
        U156 = 0x9C,
        U157 = 0x9D,
        U158 = 0x9E,
        U159 = 0x9F,
        U160 = 0xA0,
        U161 = 0xA1,
        U162 = 0xA2,
        U163 = 0xA3,
        U164 = 0xA4,
        U165 = 0xA5,
        U166 = 0xA6,
        U167 = 0xA7,
        U168 = 0xA8,
        U169 = 0xA9,
        U170 = 0xAA,
        U171 = 0xAB,
        U172 = 0xAC,
        U173 = 0xAD,
        U174 = 0xAE,
        U175 = 0xAF,
        U176 = 0xB0,
        U177 = 0xB1,
        U178 = 0xB2,
        U179 = 0xB3,
        U180 = 0xB4,
        U181 = 0xB5,
        U182 = 0xB6,
        U183 = 0xB7,
        U184 = 0xB8,
        U185 = 0xB9,
        U186 = 0xBA,
        U187 = 0xBB,
        U188 = 0xBC,
        U189 = 0xBD,
        U190 = 0xBE,
        U191 = 0xBF,
        U192 = 0xC0,
        U193 = 0xC1,
        U194 = 0xC2,
        U195 = 0xC3,
        U196 = 0xC4,
        U197 = 0xC5,
        U198 = 0xC6,
        U199 = 0xC7,
        U200 = 0xC8,
        U201 = 0xC9,
        U202 = 0xCA,
        U203 = 0xCB,
        U204 = 0xCC,
        U205 = 0xCD,
        U206 = 0xCE,
        U207 = 0xCF,
        U208 = 0xD0,
        U209 = 0xD1,
        U210 = 0xD2,
        U211 = 0xD3,
        U212 = 0xD4,
        U213 = 0xD5,
        U214 = 0xD6,
        U215 = 0xD7,
        U216 = 0xD8,
        U217 = 0xD9,
        U218 = 0xDA,
        U219 = 0xDB,
        U220 = 0xDC,
        U221 = 0xDD,
        U222 = 0xDE,
        U223 = 0xDF,
        U224 = 0xE0,
        U225 = 0xE1,
        U226 = 0xE2,
        U227 = 0xE3,
        U228 = 0xE4,
        U229 = 0xE5,
        U230 = 0xE6,
        U231 = 0xE7,
        U232 = 0xE8,
        U233 = 0xE9,
        U234 = 0xEA,
        U235 = 0xEB,
        U236 = 0xEC,
        U237 = 0xED,
        U238 = 0xEE,
        U239 = 0xEF,
        U240 = 0xF0,
        U241 = 0xF1,
        U242 = 0xF2,
        U243 = 0xF3,
        U244 = 0xF4,
        U245 = 0xF5,
        U246 = 0xF6,
        U247 = 0xF7,
        U248 = 0xF8,
        U249 = 0xF9,
        U250 = 0xFA,
        U251 = 0xFB,
        U252 = 0xFC,
        U253 = 0xFD,
        U254 = 0xFE,
        U255 = 0xFF
    }

    /// <summary>
    /// FEEDBACK takes 0x20, so there is no U32. U33 and U34 restart the count explicitly at 0x21.
    /// </summary>
    public enum eDALIFeatureType2 : byte
    {
        FEEDBACK = 0X20,
        U0 = 0X00,
        U1 = 0x01,
        /// <summary>
        /// From U2 on, and again after U34, values are implicit, each one more than the member
        /// before. Inserting or removing a member in these runs renumbers every member up to the
        /// next explicit value.
        /// </summary>
        U2,
        U3,
        U4,
        U5,
        U6,
        U7,
        U8,
        U9,
        U10,
        U11,
        U12,
        U13,
        U14,
        U15,
        U16,
        U17,
        U18,
        U19,
        U20,
        U21,
        U22,
        U23,
        U24,
        U25,
        U26,
        U27,
        U28,
        U29,
        U30,
        U31,
        U33 = 0X21,
        U34 = 0x22,
        U35,
        U36,
        U37,
        U38,
        U39,
        U40,
        U41,
        U42,
        U43,
        U44,
        U45,
        U46,
        U47,
        U48,
        U49,
        U50,
        U51,
        U52,
        U53,
        U54,
        U55,
        U56,
        U57,
        U58,
        U59,
        U60,
        U61,
        U62,
        U63,
        U64,
        U65,
        U66,
        U67,
        U68,
        U69,
        U70,
        U71,
        U72,
        U73,
        U74,
        U75,
        U76,
        U77,
        U78,
        U79,
        U80,
        U81,
        U82,
        U83,
        U84,
        U85,
        U86,
        U87,
        U88,
        U89,
        U90,
        U91,
        U92,
        U93,
        U94,
        U95,
        U96,
        U97,
        U98,
        U99,
        U100,
        U101,
        U102,
        U103,
        U104,
        U105,
        U106,
        U107,
        U108,
        U109,
        U110,
        U111,
        U112,
        U113,
        U114,
        U115,
        U116,
        U117,
        U118,
        U119,
        U120,
        U121,
        U122,
        U123,
        U124,
        U125,
        U126,
        U127,
        U128,
        U129,
        U130,
        U131,
        U132,
        U133,
        U134,
        U135,
        U136,
        U137,
        U138,
        U139,
        U140,
        U141,
        U142,
        U143,
        U144,
        U145,
        U146,
        U147,
        U148,
        U149,
        U150,
        U151,
        U152,
        U153,
        U154,
        U155,
        U156,
        U157,
        U158,
        U159,
        U160,
        U161,
        U162,
        U163,
        U164,
        U165,
        U166,
        U167,
        U168,
        U169,
        U170,
        U171,
        U172,
        U173,
        U174,
        U175,
        U176,
        U177,
        U178,
        U179,
        U180,
        U181,
        U182,
        U183,
        U184,
        U185,
        U186,
        U187,
        U188,
        U189,
        U190,
        U191,
        U192,
        U193,
        U194,
        U195,
        U196,
        U197,
        U198,
        U199,
        U200,
        U201,
        U202,
        U203,
        U204,
        U205,
        U206,
        U207,
        U208,
        U209,
        U210,
        U211,
        U212,
        U213,
        U214,
        U215,
        U216,
        U217,
        U218,
        U219,
        U220,
        U221,
        U222,
        U223,
        U224,
        U225,
        U226,
        U227,
        U228,
        U229,
        U230,
        U231,
        U232,
        U233,
        U234,
        U235,
        U236,
        U237,
        U238,
        U239,
        U240,
        U241,
        U242,
        U243,
        U244,
        U245,
        U246,
        U247,
        U248,
        U249,
        U250,
        U251,
        U252,
        U253,
        U254,
        /// <summary>
        /// U255 is 0xFF, the top of byte. A member added after it without an explicit value fails
        /// to compile, because its value would not fit.
        /// </summary>
        U255,
    }

    /// <summary>
    /// Values are implicit from 0. VALUE comes last at 4, the number of address kinds before it,
    /// and a member inserted above it renumbers VALUE and everything after.
    /// </summary>
    public enum eDeviceAddressType
    {
        //Device Adresses
        BROADCAST,
        BROADCAST_UNADDRESSED,
        GROUP_ADDRESS,
        SHORT_ADDRESS,
        VALUE
    }

    /// <summary>
    /// VALUE is 4 here, the count of instance address kinds before it.
    /// </summary>
    public enum eInstanceAddressType
    {
        //Instance Adresses
        INSTANCE_BROADCAST,
        INSTANCE_GROUP,
        INSTANCE_TYPE,
        INSTANCE_NUMBER,
        VALUE
    }

    /// <summary>
    /// VALUE is 5 here, after five feature address levels.
    /// </summary>
    public enum eFeatureAddressType
    {
        //Feature Addresses
        FEATURE_DEVICE_LEVEL,
        FEATURE_INSTANCE_BROADCAST_LEVEL,
        FEATURE_INSTANCE_GROUP_LEVEL,
        FEATURE_INSTANCE_TYPE_LEVEL,
        FEATURE_INSTANCE_NUMBER_LEVEL,
        VALUE
    }

    /// <summary>
    /// VALUE is 5 here, after five event address schemes.
    /// </summary>
    public enum eEventAddressType
    {
        //Event Addresses
        SHORT_ADDRESS_INSTANCE_TYPES,
        SHORT_ADDRESS_INSTANCE_NUMBERS,
        GROUP_ADDRESS_INSTANCE_TYPES,
        INSTANCE_TYPES_INSTANCE_NUMBERS,
        INSTANCE_GROUPS_INSTANCE_TYPES,
        VALUE
    }

    /// <summary>
    /// A double underscore splits the address mode from the target. The first three members address
    /// control gear, the next three address control devices, and VALUE is 6.
    /// </summary>
    public enum eDevice105AddressType
    {
        //Device105 Adresses
        BROADCAST__CONTROL_GEAR,
        BROADCAST_UNADDRESSED__CONTROL_GEAR,
        SHORT_ADDRESS__CONTROL_GEAR,
        BROADCAST__CONTROL_DEVICE,
        BROADCAST_UNADDRESSED__CONTROL_DEVICE,
        SHORT_ADDRESS__CONTROL_DEVICE,
        VALUE
    }
}
