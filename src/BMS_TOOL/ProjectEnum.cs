/*
 * Declares three enumerations: board and version modes with NONE as the zero default, an
 * ENABLE/DISABLE switch whose default value is ENABLE, and four project names.
 */
namespace BMS_TOOL
{
    public enum EnumBmsMode
    {
        NONE,
        JZ_V1,
        JZ20_V1,
        JZ30_V2,
        HD10_V1,
        HD15_V1,
        HD30_V1,
        HD30_V2,
        HD30_V3,
        HD35_V1,
        HD40_V1,
        HD50_V1,
        HD50_V2,
        CN_V1,
        CN_V2,
        CN20_V1,
        CN30_V1
    }

    public enum EnumEnroll
    {
        ENABLE,
        DISABLE
    }

    public enum EnumProjectName
    {
        STORE_ENERGY_PROJECT,
        BASE_STATION_PROJECT,
        GARMELIN_PROJECT,
        ZALDATIA_HD_PROJECT
    }
}
