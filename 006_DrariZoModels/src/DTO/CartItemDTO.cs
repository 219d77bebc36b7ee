/*
 * One line of a shopping cart: the item and its id, chosen color and size, quantity, price and
 * shipping cost.
 */
namespace DrariZo.Models.DTO
{
    public class CartItemDTO
    {
       public int ItemId { get; set; }

       public ShopItemDTO Item { get; set; }
       public string Color { get; set; }
       public int Quantity { get; set; }
       public string Size { get; set; }
       public double Price { get; set; }

       public double Shipping { get; set; }
    }
}
