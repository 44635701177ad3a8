/*
 * Declares three internal enumerations for talking to a hardware device: result codes, device type
 * identifiers and command numbers.
 */
namespace velleTo
{
	/// <summary>
	/// ErrCode 定義 ErrCode
	/// </summary>
	internal enum Ry4ErrCode:uint
	{
		/// <summary>
		/// Zero means success; all other codes lie in the 0x8030xxxx range, which is larger than
		/// int allows, so the base type is uint.
		/// </summary>
		ERR_SUCCESS           = 0,
		/// <summary>
		/// These codes run consecutively from 0x80300001 to 0x80300018; ERR_UNKNOWN,
		/// ERR_RECEIVE_NULL and ERR_PRNPORT_BUSY fall outside that run.
		/// </summary>
		ERR_NO_PARALLEL_PORT  = 0x80300001,  
		ERR_NO_DRIVER         = 0x80300002,  
		ERR_NO_ROCKEY         = 0x80300003,  
		ERR_INVALID_PASSWORD  = 0x80300004,  
		ERR_INVALID_PASSWORD_OR_ID  = 0x80300005,  
		ERR_SETID             = 0x80300006,  
		ERR_INVALID_ADDR_OR_SIZE    = 0x80300007,  
		ERR_UNKNOWN_COMMAND  = 0x80300008,  
		ERR_NOTBELEVEL3       = 0x80300009,  
		ERR_READ              = 0x8030000A,  
		ERR_WRITE             = 0x8030000B,  
		ERR_RANDOM            = 0x8030000C,  
		ERR_SEED              = 0x8030000D,  
		ERR_CALCULATE         = 0x8030000E,  
		ERR_NO_OPEN           = 0x8030000F,  
		ERR_OPEN_OVERFLOW     = 0x80300010,  
		ERR_NOMORE            = 0x80300011,  
		ERR_NEED_FIND         = 0x80300012,  
		ERR_DECREASE          = 0x80300013,  
		ERR_AR_BADCOMMAND     = 0x80300014,  
		ERR_AR_UNKNOWN_OPCODE = 0x80300015,  
		ERR_AR_WRONGBEGIN     = 0x80300016,  
		ERR_AR_WRONG_END      = 0x80300017,  
		ERR_AR_VALUEOVERFLOW  = 0x80300018,  
		ERR_UNKNOWN           = 0x8030FFFF,  
		ERR_RECEIVE_NULL      = 0x80300100, 
		ERR_PRNPORT_BUSY      = 0x80300101, 
	};


	/// <summary>
	/// USERID 的類型 Ry4Type
	/// </summary>
	internal enum Ry4Type:uint
	{
		/// <summary>
		/// Type values start at 1, so 0 is not a defined type.
		/// </summary>
		TYPE_ROCKEY4             = 1,   // 第一代 16 bit RockeyPC 設備  
		TYPE_ROCKEY4Plus         = 2,   // 第一代 32 bit RockeyPC 設備  
		TYPE_ROCKEYUSB           = 3,   // 第二代 16 bit RockeyUSB 設備  
		TYPE_ROCKEYUSBPlus       = 4,   // 第二代 32 bit RockeyUSB 設備  
		TYPE_ROCKEYNET           = 5,   //暫時不支援  
		TYPE_ROCKEYUSBNET        = 6,   //暫時不支援  
	};





	/// <summary>
	/// Ry4Head 的摘要描述。
	/// </summary>
	internal enum Ry4Cmd : ushort
	{   
		/// <summary>
		/// Command numbers run from 1 to 17 without gaps and are stored as ushort.
		/// </summary>
		RY_FIND             = 1,
		RY_FIND_NEXT        = 2,
		RY_OPEN             = 3,
		RY_CLOSE            = 4,  
		RY_READ             = 5,  // wAddr 單位是 32 位元 
		RY_WRITE            = 6,  // wAddr 單位是 32 位元 
		RY_RANDOM           = 7,  
		RY_SEED             = 8,  
		RY_WRITE_USERID     = 9,  
		RY_READ_USERID      = 10,  
		RY_SET_MODULE       = 11,  
		RY_CHECK_MODULE     = 12,  
		RY_WRITE_ARITHMETIC = 13,  
		RY_CALCULATE1       = 14,  
		RY_CALCULATE2       = 15,  
		RY_CALCULATE3       = 16,  
		RY_DECREASE         = 17,  
	};
}
