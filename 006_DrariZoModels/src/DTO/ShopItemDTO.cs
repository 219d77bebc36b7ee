/*
 * A shop item with id, name, description and price.
 */
namespace DrariZo.Models.DTO
{
    public class ShopItemDTO
    {
        public int Id { get; set; }
        public double Price { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }   
    }
}
