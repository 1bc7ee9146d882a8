/*
 * Byte opcodes for trainer commands, forming a contiguous run from 0x40 through 0x4A plus a
 * separate 0x5A entry, with decimal equivalents noted on some lines.
 */
namespace VelvaVo.Sensors
{
    internal enum WahooKickrCommands : byte
    {
        WF_WCPMCP_OPCODE_TRAINER_SET_RESISTANCE_MODE = 0x40,       //64
        WF_WCPMCP_OPCODE_TRAINER_SET_STANDARD_MODE = 0x41,         //65
        WF_WCPMCP_OPCODE_TRAINER_SET_ERG_MODE = 0x42,              //66
        WF_WCPMCP_OPCODE_TRAINER_SET_SIM_MODE = 0x43,              //67
        WF_WCPMCP_OPCODE_TRAINER_SET_CRR = 0x44,                   //68
        WF_WCPMCP_OPCODE_TRAINER_SET_C = 0x45,                     //69
        WF_WCPMCP_OPCODE_TRAINER_SET_GRADE = 0x46,                 //70
        /// <summary>
        /// The sequence continues in steps of one, so these are 71, 72 and 73.
        /// </summary>
        WF_WCPMCP_OPCODE_TRAINER_SET_WIND_SPEED = 0x47,
        WF_WCPMCP_OPCODE_TRAINER_SET_WHEEL_CIRCUMFERENCE = 0x48,
        WF_WCPMCP_OPCODE_TRAINER_INIT_SPINDOWN = 0x49,
        WF_WCPMCP_OPCODE_TRAINER_READ_MODE = 0x4A,                 //74
        /// <summary>
        /// Stands apart from the run at exactly 0x10 above READ_MODE's 0x4A.
        /// </summary>
        WF_WCPMCP_OPCODE_TRAINER_SPINDOWN_RESULT = 0x5A            //90
    };
}
