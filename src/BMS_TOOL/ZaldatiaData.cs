/*
 * Keeps a static description of a device's 16-bit Modbus register map and a list of named status
 * bits, and turns raw register words into display strings. Init fills ListReg with one descriptor
 * per register address and ListBit with one entry per bit address. It has to run before any
 * lookup, because every Get and Set method only searches those lists and falls back to an empty,
 * false or error result when nothing matches. Raw words sit in the shared ModbusReg array, indexed
 * directly by register address. GetRegValue looks up a register's format key in ListReg and
 * formats the word at that index. Bit states are stored on the ListBit entries themselves, written
 * by SetBitValue and read by GetBitValue.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace BMS_TOOL
{
    /// <summary>
    /// Every member is static, so the class acts as one process-wide table; all callers share the
    /// same lists, array and bit states.
    /// </summary>
    public class ZaldatiaData
    {
        /// <summary>
        /// Describes one register: where it sits in ModbusReg, what to call it, what unit to show
        /// and how GetRegValue should format its raw word.
        /// </summary>
        public class Zaldatia_Reg
        {
            /// <summary>
            /// Register address. It is also used directly as the index into ModbusReg, so it has to
            /// stay below that array's length of 1020.
            /// </summary>
            public Int32 Addr;
            /// <summary>
            /// Display name, returned unchanged by GetRegName for the first entry whose Addr
            /// matches.
            /// </summary>
            public string strName;
            /// <summary>
            /// Unit text returned by GetRegUnit. Registers whose formatted value is already
            /// descriptive text use an empty unit.
            /// </summary>
            public string strUnit;
            /// <summary>
            /// Format key that selects a case in GetRegValue's switch. The match is exact, so any
            /// key without a case falls to the default branch, which shows an error prefix plus the
            /// word in four hex digits.
            /// </summary>
            public string algo;
            /// <summary>
            /// Only affects the numeric formats. When true, the raw word is reinterpreted as Int16
            /// before scaling, so 0xFFF6 displays as -10 instead of 65526.
            /// </summary>
            public bool isSigned;
            /// <summary>
            /// Every entry Init adds uses 1, and GetRegValue always reads exactly one word whatever
            /// this holds.
            /// </summary>
            public Int32 Len;

        }

        /// <summary>
        /// One named status bit. Its address space is separate from register addresses, so bit 32
        /// and register 32 are unrelated.
        /// </summary>
        public class Zaldatia_Bit
        {
            /// <summary>
            /// Bit number matched by SetBitValue, GetBitValue and GetBitName.
            /// </summary>
            public Int32 Addr;
            public string strName;
            /// <summary>
            /// Current state of the bit. It starts false and changes only through SetBitValue.
            /// </summary>
            public bool IsOpen;
        }

        /// <summary>
        /// Public and mutable. Every lookup walks it in insertion order and stops at the first
        /// matching Addr, so the earliest entry for an address wins.
        /// </summary>
        public static List<Zaldatia_Reg> ListReg = new List<Zaldatia_Reg>();
        /// <summary>
        /// Private, so other code can reach bits only through the address-based methods below.
        /// </summary>
        private static List<Zaldatia_Bit> ListBit = new List<Zaldatia_Bit>();
        /// <summary>
        /// Raw register words, indexed by register address. Nothing in this class writes it;
        /// GetRegValue reads whatever the array holds at call time, which is zero for any slot not
        /// yet filled. Its 1020 slots cover the highest address Init registers, 1013.
        /// </summary>
        public static UInt16[] ModbusReg = new UInt16[1020];

        /// <summary>
        /// Only appends and never clears. A second call would add a second copy of every entry, but
        /// lookups would still return the first copy.
        /// </summary>
        public static void Init()
        {
            // Numeric entries using "0.00" are shown divided by 100, so a raw 2650 displays as
            // 26.50; those using "0" show the raw word as is.
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 0,
                Len = 1,
                strName = "总电压",
                strUnit = "V",
                algo = "0.00"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 1,
                Len = 1,
                strName = "电芯数量",
                strUnit = "",
                algo = "0"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 2,
                Len = 1,
                strName = "SOC",
                strUnit = "%",
                algo = "0"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 3,
                Len = 1,
                strName = "剩余容量",
                strUnit = "AH",
                algo = "0.00"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 4,
                Len = 1,
                strName = "SOH",
                strUnit = "%",
                algo = "0"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 5,
                Len = 1,
                strName = "充电电流",
                strUnit = "A",
                algo = "0.00"
            });
            // Temperature registers set isSigned so that below-zero readings, stored as
            // two's-complement words, display as negative numbers.
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 6,
                Len = 1,
                strName = "环境温度",
                strUnit = "℃",
                algo = "0",
                isSigned = true
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 7,
                Len = 1,
                strName = "电芯最低温度",
                strUnit = "℃",
                algo = "0",
                isSigned = true
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 8,
                Len = 1,
                strName = "板卡温度",
                strUnit = "℃",
                algo = "0",
                isSigned = true
            });
            // Per-cell voltages occupy consecutive addresses 9 to 28, one per cell for cells 1 to
            // 20, and are shown unscaled in mV.
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 9,
                Len = 1,
                strName = "电芯1电压",
                strUnit = "mV",
                algo = "0"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 10,
                Len = 1,
                strName = "电芯2电压",
                strUnit = "mV",
                algo = "0"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 11,
                Len = 1,
                strName = "电芯3电压",
                strUnit = "mV",
                algo = "0"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 12,
                Len = 1,
                strName = "电芯4电压",
                strUnit = "mV",
                algo = "0"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 13,
                Len = 1,
                strName = "电芯5电压",
                strUnit = "mV",
                algo = "0"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 14,
                Len = 1,
                strName = "电芯6电压",
                strUnit = "mV",
                algo = "0"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 15,
                Len = 1,
                strName = "电芯7电压",
                strUnit = "mV",
                algo = "0"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 16,
                Len = 1,
                strName = "电芯8电压",
                strUnit = "mV",
                algo = "0"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 17,
                Len = 1,
                strName = "电芯9电压",
                strUnit = "mV",
                algo = "0"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 18,
                Len = 1,
                strName = "电芯10电压",
                strUnit = "mV",
                algo = "0"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 19,
                Len = 1,
                strName = "电芯11电压",
                strUnit = "mV",
                algo = "0"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 20,
                Len = 1,
                strName = "电芯12电压",
                strUnit = "mV",
                algo = "0"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 21,
                Len = 1,
                strName = "电芯13电压",
                strUnit = "mV",
                algo = "0"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 22,
                Len = 1,
                strName = "电芯14电压",
                strUnit = "mV",
                algo = "0"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 23,
                Len = 1,
                strName = "电芯15电压",
                strUnit = "mV",
                algo = "0"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 24,
                Len = 1,
                strName = "电芯16电压",
                strUnit = "mV",
                algo = "0"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 25,
                Len = 1,
                strName = "电芯17电压",
                strUnit = "mV",
                algo = "0"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 26,
                Len = 1,
                strName = "电芯18电压",
                strUnit = "mV",
                algo = "0"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 27,
                Len = 1,
                strName = "电芯19电压",
                strUnit = "mV",
                algo = "0"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 28,
                Len = 1,
                strName = "电芯20电压",
                strUnit = "mV",
                algo = "0"
            });
            // Addresses 30 and 31, and every other address between entries, are absent, so
            // GetRegValue reports the not-found text and GetRegName returns "" for them.
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 29,
                Len = 1,
                strName = "电芯最高温度",
                strUnit = "℃",
                algo = "0",
                isSigned = true
            });
            // Bit field whose lowest three bits are decoded by the "MOS" case of GetRegValue;
            // higher bits are ignored.
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 32,
                Len = 1,
                strName = "MOS状态",
                strUnit = "",
                algo = "MOS"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 40,
                Len = 1,
                strName = "电池版本",
                strUnit = "",
                algo = "0"
            });
            // Current and voltage request values are scaled by 100 like the other "0.00"
            // registers; the flag registers next to them are decoded from the codes 0x55 and 0xAA.
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 41,
                Len = 1,
                strName = "充电电流请求值",
                strUnit = "A",
                algo = "0.00"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 42,
                Len = 1,
                strName = "充电电压请求值",
                strUnit = "V",
                algo = "0.00"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 43,
                Len = 1,
                strName = "BMS充电标志位",
                strUnit = "",
                algo = "充电标志"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 44,
                Len = 1,
                strName = "快充充电电流请求值",
                strUnit = "A",
                algo = "0.00"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 45,
                Len = 1,
                strName = "快充充电电压请求值",
                strUnit = "V",
                algo = "0.00"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 46,
                Len = 1,
                strName = "BMS快充充电标志位",
                strUnit = "",
                algo = "充电标志"
            });
            // Decoded by the four codes in the calibration case of GetRegValue; any other word is
            // shown as invalid with its hex value.
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 51,
                Len = 1,
                strName = "电池容量校准标志位",
                strUnit = "",
                algo = "容量校准标志"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 52,
                Len = 1,
                strName = "放电电流请求值",
                strUnit = "A",
                algo = "0.00"
            });
            // The protocol version is formatted from the two bytes of this single word as
            // high.low.
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 53,
                Len = 1,
                strName = "485协议版本",
                strUnit = "",
                algo = "协议版本"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 54,
                Len = 1,
                strName = "BMS厂家代码",
                strUnit = "",
                algo = "厂家代码"
            });
            // The "软件版本" format also reads the register just below, so this entry's leading number
            // comes from the low byte of register 54.
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 55,
                Len = 1,
                strName = "BMS软件版本",
                strUnit = "",
                algo = "软件版本"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 56,
                Len = 1,
                strName = "BMS厂家代码",
                strUnit = "",
                algo = "厂家代码"
            });
            // This entry uses the same format key as register 55, so its leading number is taken
            // from the low byte of register 56.
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 57,
                Len = 1,
                strName = "BMS硬件版本",
                strUnit = "",
                algo = "软件版本"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 58,
                Len = 1,
                strName = "BMS支持功能",
                strUnit = "",
                algo = "支持功能"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 61,
                Len = 1,
                strName = "电池状态",
                strUnit = "",
                algo = "电池状态"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 62,
                Len = 1,
                strName = "BMS控制状态",
                strUnit = "",
                algo = "控制状态"
            });
            // Register 70 is decoded from two fixed codes. Registers 71 to 78 are shown only as
            // four uppercase hex digits each.
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 70,
                Len = 1,
                strName = "秘钥操作码",
                strUnit = "",
                algo = "秘钥操作码"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 71,
                Len = 1,
                strName = "秘钥1",
                strUnit = "",
                algo = "HEX"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 72,
                Len = 1,
                strName = "秘钥2",
                strUnit = "",
                algo = "HEX"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 73,
                Len = 1,
                strName = "秘钥3",
                strUnit = "",
                algo = "HEX"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 74,
                Len = 1,
                strName = "秘钥4",
                strUnit = "",
                algo = "HEX"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 75,
                Len = 1,
                strName = "秘钥5",
                strUnit = "",
                algo = "HEX"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 76,
                Len = 1,
                strName = "秘钥6",
                strUnit = "",
                algo = "HEX"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 77,
                Len = 1,
                strName = "秘钥7",
                strUnit = "",
                algo = "HEX"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 78,
                Len = 1,
                strName = "秘钥8",
                strUnit = "",
                algo = "HEX"
            });
            // Registers 1000 to 1013 each hold two ASCII characters, high byte first, so together
            // they carry up to 28 characters.
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 1000,
                Len = 1,
                strName = "设备ID1",
                strUnit = "",
                algo = "ASSIC"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 1001,
                Len = 1,
                strName = "设备ID2",
                strUnit = "",
                algo = "ASSIC"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 1002,
                Len = 1,
                strName = "设备ID3",
                strUnit = "",
                algo = "ASSIC"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 1003,
                Len = 1,
                strName = "设备ID4",
                strUnit = "",
                algo = "ASSIC"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 1004,
                Len = 1,
                strName = "设备ID5",
                strUnit = "",
                algo = "ASSIC"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 1005,
                Len = 1,
                strName = "设备ID6",
                strUnit = "",
                algo = "ASSIC"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 1006,
                Len = 1,
                strName = "设备ID7",
                strUnit = "",
                algo = "ASSIC"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 1007,
                Len = 1,
                strName = "设备ID8",
                strUnit = "",
                algo = "ASSIC"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 1008,
                Len = 1,
                strName = "设备ID9",
                strUnit = "",
                algo = "ASSIC"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 1009,
                Len = 1,
                strName = "设备ID10",
                strUnit = "",
                algo = "ASSIC"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 1010,
                Len = 1,
                strName = "设备ID11",
                strUnit = "",
                algo = "ASSIC"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 1011,
                Len = 1,
                strName = "设备ID12",
                strUnit = "",
                algo = "ASSIC"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 1012,
                Len = 1,
                strName = "设备ID13",
                strUnit = "",
                algo = "ASSIC"
            });
            ListReg.Add(new Zaldatia_Reg()
            {
                Addr = 1013,
                Len = 1,
                strName = "设备ID14",
                strUnit = "",
                algo = "ASSIC"
            });
            // Bit addresses run from 1 to 51 and from 60 to 90. Bit 0 and bits 52 to 59 have no
            // entry, so SetBitValue rejects them and GetBitName returns "".
            ListBit.Add(new Zaldatia_Bit() { Addr = 1, strName = "电芯压差过大保护" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 2, strName = "充电过流保护" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 3, strName = "放电过流保护" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 4, strName = "负载短路保护" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 5, strName = "充电电芯高温保护" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 6, strName = "放电电芯高温保护" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 7, strName = "充电电芯低温保护" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 8, strName = "放电电芯低温保护" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 9, strName = "充电 MOS 损坏" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 10, strName = "放电 MOS 损坏" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 11, strName = "内部通讯异常" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 12, strName = "过充电压保护 1" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 13, strName = "过充电压保护 2" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 14, strName = "过充电压保护 3" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 15, strName = "过充电压保护 4" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 16, strName = "过充电压保护 5" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 17, strName = "过充电压保护 6" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 18, strName = "过充电压保护 7" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 19, strName = "过充电压保护 8" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 20, strName = "过充电压保护 9" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 21, strName = "过充电压保护 10" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 22, strName = "过充电压保护 11" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 23, strName = "过充电压保护 12" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 24, strName = "过充电压保护 13" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 25, strName = "过充电压保护 14" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 26, strName = "过充电压保护 15" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 27, strName = "过充电压保护 16" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 28, strName = "过充电压保护 17" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 29, strName = "过充电压保护 18" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 30, strName = "过充电压保护 19" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 31, strName = "过充电压保护 20" });
            // Bits 32 to 51 mirror the block 12 to 31, one bit per cell for cells 1 to 20.
            ListBit.Add(new Zaldatia_Bit() { Addr = 32, strName = "过放电压保护 1" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 33, strName = "过放电压保护 2" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 34, strName = "过放电压保护 3" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 35, strName = "过放电压保护 4" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 36, strName = "过放电压保护 5" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 37, strName = "过放电压保护 6" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 38, strName = "过放电压保护 7" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 39, strName = "过放电压保护 8" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 40, strName = "过放电压保护 9" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 41, strName = "过放电压保护 10" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 42, strName = "过放电压保护 11" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 43, strName = "过放电压保护 12" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 44, strName = "过放电压保护 13" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 45, strName = "过放电压保护 14" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 46, strName = "过放电压保护 15" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 47, strName = "过放电压保护 16" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 48, strName = "过放电压保护 17" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 49, strName = "过放电压保护 18" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 50, strName = "过放电压保护 19" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 51, strName = "过放电压保护 20" });
            // Bits 60 to 79 are one bit per cell for cells 1 to 20.
            ListBit.Add(new Zaldatia_Bit() { Addr = 60, strName = "单体 1 均衡" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 61, strName = "单体 2 均衡" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 62, strName = "单体 3 均衡" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 63, strName = "单体 4 均衡" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 64, strName = "单体 5 均衡" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 65, strName = "单体 6 均衡" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 66, strName = "单体 7 均衡" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 67, strName = "单体 8 均衡" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 68, strName = "单体 9 均衡" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 69, strName = "单体 10 均衡" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 70, strName = "单体 11 均衡" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 71, strName = "单体 12 均衡" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 72, strName = "单体 13 均衡" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 73, strName = "单体 14 均衡" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 74, strName = "单体 15 均衡" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 75, strName = "单体 16 均衡" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 76, strName = "单体 17 均衡" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 77, strName = "单体 18 均衡" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 78, strName = "单体 19 均衡" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 79, strName = "单体 20 均衡" });
            // Bits 80 to 90 are pack-level flags that finish the bit table.
            ListBit.Add(new Zaldatia_Bit() { Addr = 80, strName = "总电压过压保护" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 81, strName = "总电压欠压保护" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 82, strName = "超高温保护" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 83, strName = "MOS 高温保护" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 84, strName = "环境低温保护" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 85, strName = "环境高温保护" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 86, strName = "电芯失效保护" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 87, strName = "放电限流告警" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 88, strName = "GSM 信号异常" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 89, strName = "GPS 信号异常" });
            ListBit.Add(new Zaldatia_Bit() { Addr = 90, strName = "电池丢失告警" });
        }

        /// <summary>
        /// Finds the descriptor for regAddr, reads ModbusReg at that address and formats it by the
        /// descriptor's algo key. Unknown addresses give the bare error text; known addresses whose
        /// key has no case give the error text followed by the hex word.
        /// </summary>
        public static string GetRegValue(int regAddr)
        {
            // Starts empty because most decode cases append with += rather than assign.
            string valueStr = "";
            bool isFind = false;
            string regAlgo = "";
            bool isSigned = false;
            // Linear scan that keeps only the first match, copying the format key and signedness
            // needed below.
            for (int a = 0; a < ListReg.Count; a++)
            {
                if (ListReg[a].Addr == regAddr)
                {
                    regAlgo = ListReg[a].algo;
                    isSigned = ListReg[a].isSigned;
                    isFind = true;
                    break;
                }
            }
            // ModbusReg is indexed only for addresses found in ListReg, and every address Init
            // adds lies inside the array, so table addresses cannot overrun it.
            if (isFind)
            {
                double valueReal = 0;
                UInt16 valueU16 = 0;
                Byte[] valueByte = new Byte[2];
                // Casting to Int16 reinterprets the bits rather than checking range: raw 0xFFEC
                // becomes -20, while raw 0x0019 stays 25.
                if (isSigned)
                    valueReal = (Int16)ModbusReg[regAddr];
                else
                    valueReal = ModbusReg[regAddr];
                // Splits the word into big-endian bytes: valueByte[0] is the high byte and
                // valueByte[1] the low byte, so 0x1234 gives 0x12 and 0x34. The Byte cast keeps
                // only the low 8 bits.
                valueU16 = ModbusReg[regAddr];
                valueByte[0] = (Byte)(valueU16 / 256);
                valueByte[1] = (Byte)(valueU16);
                UInt16 valueU16_2 = 0;
                Byte[] valueByte2 = new Byte[2];
                // The previous word is read only when one exists. At address 0, reading regAddr -
                // 1 would index -1 and throw, so valueByte2 stays all zeros there.
                if (regAddr > 0)
                {
                    valueU16_2 = ModbusReg[regAddr - 1];
                    valueByte2[0] = (Byte)(valueU16_2 / 256);
                    valueByte2[1] = (Byte)(valueU16_2);
                }
                // Each case either overwrites valueStr or appends to the still-empty string, so
                // the result depends on this word and, for the version format, on the word below
                // it.
                switch (regAlgo)
                {
                    case "0":
                        // valueReal always holds a whole number here, so "#0" shows it with no
                        // decimals and a minus sign only when isSigned made it negative.
                        valueStr = valueReal.ToString("#0");
                        break;
                    case "0.0":
                        // Divides by 10 and keeps one decimal place, for example raw 253 becomes
                        // 25.3.
                        valueStr = (valueReal / 10).ToString("#0.0");
                        break;
                    case "0.00":
                        // Divides by 100 and keeps two decimals, for example raw 5432 becomes
                        // 54.32. A signed raw 0xFF9C, which is -100, becomes -1.00.
                        valueStr = (valueReal / 100).ToString("#0.00");
                        break;
                    case "MOS":
                        // Decodes three independent bits: bit 0 is the first switch, bit 1 the
                        // second and bit 2 the third. For raw 0x0005, the first and third show
                        // closed and the second shows open.
                        valueStr += "充电MOS:";
                        valueStr += ((valueU16 & 0x0001) > 0) ? "闭合" : "断开";
                        valueStr += "|放电MOS:";
                        valueStr += ((valueU16 & 0x0002) > 0) ? "闭合" : "断开";
                        valueStr += "|预放电MOS:";
                        valueStr += ((valueU16 & 0x0004) > 0) ? "闭合" : "断开";
                        break;
                    case "充电标志":
                        // Only the exact words 0x55 and 0xAA have a meaning. Any other value,
                        // including 0x0155, gives the generic fallback text.
                        switch (valueU16)
                        {
                            case 0x55:
                                valueStr += "允许充电";
                                break;
                            case 0xAA:
                                valueStr += "禁止充电";
                                break;
                            default:
                                valueStr += "其他" ;
                                break;
                        }
                        break;
                    case "容量校准标志":
                        // Four exact codes are recognized. Any other word is shown with the
                        // invalid prefix and four hex digits, so 0x0012 appears as "0012".
                        switch (valueU16)
                        {
                            case 0xAA:
                                valueStr += "不校准容量";
                                break;
                            case 0x55:
                                valueStr += "放电校准";
                                break;
                            case 0xA5:
                                valueStr += "充电校准";
                                break;
                            case 0x5A:
                                valueStr += "解除校准";
                                break;
                            default:
                                valueStr += "无效:0x" + valueU16.ToString("X4");
                                break;
                        }
                        break;
                    case "电池状态":
                        // The five recognized states are the consecutive codes 0xAA to 0xAE.
                        // Anything else is reported as invalid along with its hex value.
                        switch(valueU16)
                        {
                            case 0xAA:
                                valueStr += "移动";
                                break;
                            case 0xAB:
                                valueStr += "静止";
                                break;
                            case 0xAC:
                                valueStr += "存储";
                                break;
                            case 0xAD:
                                valueStr += "常规休眠";
                                break;
                            case 0xAE:
                                valueStr += "深度休眠";
                                break;
                            default:
                                valueStr += "无效:0x" + valueU16.ToString("X4");
                                break;
                        }
                        break;
                    case "控制状态":
                        // The recognized codes all end in hex A, with the upper digit running from
                        // 1 to 5. Any other word is reported as invalid along with its hex value.
                        switch (valueU16)
                        {
                            case 0x1A:
                                valueStr += "放电状态";
                                break;
                            case 0x2A:
                                valueStr += "充电状态";
                                break;
                            case 0x3A:
                                valueStr += "负载在位";
                                break;
                            case 0x4A:
                                valueStr += "充电在位";
                                break;
                            case 0x5A:
                                valueStr += "空载状态";
                                break;
                            default:
                                valueStr += "无效:0x" + valueU16.ToString("X4");
                                break;
                        }
                        break;
                    case "秘钥操作码":
                        // The two codes are written in decimal: 426 is 0x01AA and 683 is 0x02AB.
                        // Every other value, including 0, gives the error text.
                        switch (valueU16)
                        {
                            case 426:
                                valueStr += "柜内状态";
                                break;
                            case 683:
                                valueStr += "柜外状态";
                                break;
                            default:
                                valueStr += "错误";
                                break;
                        }
                        break;
                    case "HEX":
                        // Always four uppercase hex digits with zero padding, so 0x00AB shows as
                        // "00AB".
                        valueStr += valueU16.ToString("X4");
                        break;
                    case "ASSIC":
                        // Decodes both bytes high first, so 0x4142 gives "AB". A zero byte is kept
                        // as a NUL character, and Encoding.ASCII turns any byte above 0x7F into
                        // '?'.
                        valueStr += Encoding.ASCII.GetString(valueByte);
                        break;
                    case "协议版本":
                        // High byte becomes the major number and low byte the minor, in decimal:
                        // 0x0102 gives "V1.2" and 0x0A0B gives "V10.11".
                        valueStr += "V" +valueByte[0].ToString() + "." + valueByte[1].ToString();
                        break;
                    case "厂家代码":
                        // Only the high byte is shown, in decimal; the low byte is discarded, so
                        // 0x0300 and 0x03FF both show "3".
                        valueStr += valueByte[0].ToString();
                        break;
                    case "软件版本":
                        // Builds three numbers from two words: the low byte of the register below,
                        // then this word's high and low bytes. With 0x0003 below and 0x0102 here,
                        // the result is "3.1.2".
                        valueStr += valueByte2[1].ToString() + "."+ valueByte[0].ToString() + "." + valueByte[1].ToString();
                        break;
                    case "支持功能":
                        // Appends a label followed by '|' for each of the low three bits that is
                        // set. A word with none of them set gives an empty string, and higher bits
                        // are ignored.
                        valueStr += ((valueU16 & 0x0001) > 0) ? "SOH校准功能|" : "";
                        valueStr += ((valueU16 & 0x0002) > 0) ? "防盗功能|" : "";
                        valueStr += ((valueU16 & 0x0004) > 0) ? "换电柜升级BMS功能|" : "";
                        break;
                    default:
                        // Reached when the descriptor's key matches no case above. The raw word is
                        // appended so the value is still visible.
                        valueStr = "解析错误:" + valueU16.ToString("X4");
                        break;
                }

            }
            else
            {
                // The address has no descriptor in ListReg. ModbusReg is not read in this branch,
                // so any integer can be passed, including negative or out-of-range ones.
                valueStr = "解析错误";
            }
            return valueStr;
        }

        /// <summary>
        /// Returns the name of the first descriptor with this address, or "" when none exists,
        /// which also covers being called before Init.
        /// </summary>
        public static string GetRegName(int regAddr)
        {
            for (int a = 0; a < ListReg.Count; a++)
            {
                if (ListReg[a].Addr == regAddr)
                {
                    return ListReg[a].strName;
                }
            }
            return "";
        }

        /// <summary>
        /// Same first-match scan as GetRegName. An empty result can mean the address is unknown or
        /// that its unit is simply blank.
        /// </summary>
        public static string GetRegUnit(int regAddr)
        {
            for (int a = 0; a < ListReg.Count; a++)
            {
                if (ListReg[a].Addr == regAddr)
                {
                    return ListReg[a].strUnit;
                }
            }
            return "";
        }

        /// <summary>
        /// Sets the state of the first entry with this bit address and returns true. An unknown
        /// address changes nothing and returns false, so callers can detect bits outside the table.
        /// </summary>
        public static bool SetBitValue(int bitAddr, bool isTrue)
        {
            bool result = false;
            for(int a = 0; a < ListBit.Count; a++)
            {
                if (ListBit[a].Addr == bitAddr)
                {
                    result = true;
                    ListBit[a].IsOpen = isTrue;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns false both for a bit that is cleared and for an address with no entry. Use
        /// GetBitName, which returns a non-empty name only for known bits, to tell the two apart.
        /// </summary>
        public static bool GetBitValue(int bitAddr)
        {
            for (int a = 0; a < ListBit.Count; a++)
            {
                if (ListBit[a].Addr == bitAddr)
                {
                    return ListBit[a].IsOpen;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the name of the first bit entry with this address, or "" for bit addresses not
        /// in the table.
        /// </summary>
        public static string GetBitName(int bitAddr)
        {
            for (int a = 0; a < ListBit.Count; a++)
            {
                if (ListBit[a].Addr == bitAddr)
                {
                    return ListBit[a].strName;
                }
            }
            return "";
        }
    }
}
