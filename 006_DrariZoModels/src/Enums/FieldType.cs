/*
 * Field kinds with French display labels; by implicit numbering Indoor is 0, Outdoor 1, Imported 2
 * and Encoded 3.
 */
namespace DrariZo.Models.Enums
{
    public enum FieldType
    {
        [EnumDisplayName(DisplayName = "Intérieur")]
        Indoor,
        [EnumDisplayName(DisplayName = "Extérieur")]
        Outdoor,
        [EnumDisplayName(DisplayName = "Importée")]
        Imported,
        [EnumDisplayName(DisplayName = "Encodée")]
        Encoded
    }
}
