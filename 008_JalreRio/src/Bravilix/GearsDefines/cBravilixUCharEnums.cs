namespace JalreRio.Bravilix.GearsDefines
{   
    public static class cBravilixUCharEnums
    {
        /// <summary>
        /// The four driven stages are the four combinations of test pin 0.3 and Port 3.3; floating
        /// is the separate default.
        /// </summary>
        public enum eStageSelect
        {
            UNKNOWN = -1,
            STAGE_FLOATING = 0,       //default stage, after uTProbe_Init_UCONTROL the variable is set to this 
            STAGE_BASIC_DRIVEN = 1,       // test pin 0.3 = 1, Port 3.3 = 1;
            STAGE_POWER_DRIVEN = 2,       // test pin 0.3 = 1, Port 3.3 = 0;    
            STAGE_BASIC_NOT_DRIVEN = 3,       // test pin 0.3 = 0, Port 3.3 = 1; 
            STAGE_POWER_NOT_DRIVEN = 4        // test pin 0.3 = 0, Port 3.3 = 0;        
        };

        public enum eSnubberSelect
        {
            UNKNOWN = -1,
            CLASSIC_SNUBBER = 0,          // In case the Vss_Isense_FET is driven by a bank driver
            ADVANCED_SNUBBER = 1
        };

        /// <summary>
        /// Only UNKNOWN is explicit, so WAIT_NOW is 0 and the following modes are 1 and 2.
        /// Reordering the members changes these values.
        /// </summary>
        public enum eWaitMode
        {
            UNKNOWN = -1,
            WAIT_NOW,
            WAIT_AFTER_NEXT_COMMAND_EXECUTION,
            WAIT_BEFORE_NEXT_COMMAND_EXECUTION
        }
    }
}
