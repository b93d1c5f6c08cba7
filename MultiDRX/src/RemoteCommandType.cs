/*
 * Numbers remote commands from Invalid = 0x00 through ResetStat = 0x22 with no gaps, plus
 * ActivateBackupGSM at 0xCA. Every name after that is an alias of an earlier value.
 */
namespace MultiDRX
{
	/// <summary>
	/// Remote commands enumerarion
	/// </summary>
	public enum RemoteCommandType
	{
		Invalid                     = 0x00,

		Arm				            = 0x01,

		Disarm			            = 0x02,

		Enable			            = 0x03,

		Disable			            = 0x04,

		ResetElement		        = 0x05,

		Autotest			        = 0x06,

		OvertimeArm			        = 0x07,

		EarlyArm			        = 0x08,

		AutoAdapt			        = 0x09,

		Image				        = 0x0A,

		BeginGuardRound		        = 0x0B,

		CallGuard			        = 0x0C,

		TestStart			        = 0x0D,

		TestStop			        = 0x0E,

		RestartElement		        = 0x0F,

		ConfigStart			        = 0x10,

		ConfigEnd			        = 0x11,

		MaintenanceStart	        = 0x12,

		MaintenanceEnd		        = 0x13,

		EventACK			        = 0x14,

		EventReset			        = 0x15,

		AnalogRequest		        = 0x16,

		ArmPartial  		        = 0x17,

		ArmMaxSecurity  	        = 0x18,

		DisarmMaxSecurity	        = 0x19,

		SetDST				        = 0x1A,
 
		ResetDST  			        = 0x1B,
        
		PeripheralDetect	        = 0x1C,

		WalkTest			        = 0x1D,

		ActivateRFMonitor	        = 0x1E,
        
		Play				        = 0x1F,

		RecordStart			        = 0x20,

		RecordStop			        = 0x21,
        
        ResetStat                   = 0x22,

        /// <summary>
        /// 0xCA breaks the sequence, so a range check such as value &lt;= ResetStat leaves it out.
        /// </summary>
        ActivateBackupGSM           = 0xCA,

        PlayMessage                 = Play,

        RecMessage                  = RecordStart,

        StopMessage                 = RecordStop,

        Insert                      = Arm,

        InsertMax                   = ArmMaxSecurity,

        DisarmMax                   = DisarmMaxSecurity,

        /// <summary>
        /// Include and Activate both equal Enable (0x03), while Exclude and Deactivate equal
        /// Disable (0x04). A switch may list only one name from each group, and ToString may return
        /// any name in it.
        /// </summary>
        Include                     = Enable,

        Exclude                     = Disable,

        Activate                    = Enable,

        Deactivate                  = Disable

    }
}
