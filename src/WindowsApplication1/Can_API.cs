/*
 * Declares CAN adapter device types, baud-rate codes and adapter brands as integer enums, so each
 * member casts to the number used in its place.
 */
namespace WindowsApplication1
{
    public enum CanDeviceType : int
    {
        VCI_PCI5121 = 1,
        VCI_PCI9810 = 2,
        VCI_USBCAN1 = 3,
        VCI_USBCAN2 = 4,
        /// <summary>
        /// Shares the value 4 with VCI_USBCAN2, so the two names compare equal and turning 4 back
        /// into a name may give either one.
        /// </summary>
        VCI_USBCAN2A = 4,
        VCI_PCI9820 = 5,
        VCI_CAN232 = 6,
        VCI_PCI5110 = 7,
        VCI_CANLITE = 8,
        VCI_ISA9620 = 9,
        VCI_ISA5420 = 10,
        VCI_PC104CAN = 11,
        VCI_CANETUDP = 12,
        /// <summary>
        /// Shares 12 with VCI_CANETUDP under the same two-names-per-value rule.
        /// </summary>
        VCI_CANETE = 12,
        VCI_DNP9810 = 13,
        VCI_PCI9840 = 14,
        VCI_PC104CAN2 = 15,
        VCI_PCI9820I = 16,
        VCI_CANETTCP = 17,
        VCI_PEC9920 = 18,
        VCI_PCI5010U = 19,
        VCI_USBCAN_E_U = 20,
        VCI_USBCAN_2E_U = 21,
        VCI_PCI5020U = 22,
        VCI_EG20T_CAN = 23,
        /// <summary>
        /// Values 24 to 26 have no member, so Enum.IsDefined is false for them.
        /// </summary>
        VCI_PCIE9120I = 27,
        VCI_PCIE9110I = 28,
        VCI_PCIE9140I = 29,
    };

    /*----------------------------------------------------------------*/
    public enum CanBaudRate : int    // 波特率
    {
        /// <summary>
        /// Each member is a 16-bit register code, not a speed in bits per second; cast it to int
        /// and pass the code as is.
        /// </summary>
        BAUD_5K = 0xBFFF,    //5K
        BAUD_10K = 0x311C,    //10k
        BAUD_20K = 0x181C,    //20k
        BAUD_40K = 0x87FF,    //40k
        BAUD_50K = 0x091C,    //50k
        BAUD_80K = 0x83FF,    //80k
        BAUD_100K = 0x041C,    //100k
        BAUD_125K = 0x031C,    //125k
        BAUD_200K = 0x81FA,    //200k
        BAUD_250K = 0x011C,    //250k
        BAUD_400K = 0x80FA,    //400k
        BAUD_500K = 0x001C,    //500K
        BAUD_666K = 0x80B6,    //666k
        BAUD_800K = 0x0016,    //800k
        BAUD_1000K = 0x0014,    //1000k
    };

    public enum CanBrand
    {
        ITEKON = 0,
        CXKJ = 1,
        ECAN = 2,
        USB_CAN_A = 3
    }
}
