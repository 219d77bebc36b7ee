/*
 * Moods with French labels, numbered from Disgusted (0) to Happy (4) in rising sentiment;
 * Disgusted is therefore also the default value.
 */
namespace DrariZo.Models.Enums
{
    public enum Mood
    {
        [EnumDisplayName(DisplayName = "Dégouté")]
        Disgusted,
        [EnumDisplayName(DisplayName = "Déçu")]
        Disappointed,
        [EnumDisplayName(DisplayName = "Satisfait")]
        Satisfied,
        [EnumDisplayName(DisplayName = "Content")]
        Content,
        [EnumDisplayName(DisplayName = "Heureux")]
        Happy
    }
}
