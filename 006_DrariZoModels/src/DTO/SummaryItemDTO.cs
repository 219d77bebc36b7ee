/*
 * A title and value pair for a summary row, both given as text through the constructor.
 */
namespace DrariZo.Models.DTO
{
    public class SummaryItemDTO
    {
        public SummaryItemDTO(string title, string dataValue)
        {
            Title = title;
            DataValue = dataValue;
        }
        public string Title { get; set; }
        public string DataValue { get; set; }
    }
}
