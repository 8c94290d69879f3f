/*
 * Defines three language values for code in the csv namespace.
 */
namespace csv
{
    public enum LanguageEnum
    {
        /// <summary>
        /// Value zero, so an unset LanguageEnum holds this.
        /// </summary>
        NOEN,
        CHINESE,
        ENGLISH
    }
}
