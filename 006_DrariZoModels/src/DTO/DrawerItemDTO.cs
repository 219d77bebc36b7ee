/*
 * One entry of a navigation drawer: a name plus two image resource ids, a normal one and a white
 * one.
 */
namespace DrariZo.Models.DTO
{
    public class DrawerItemDTO
    {
        /// <summary>
        /// This is the only constructor, so all three values must be supplied.
        /// </summary>
        public DrawerItemDTO(string drawerItemName, int drawerItemImageId, int drawerItemWhiteImageId)
        {
            DrawerItemName = drawerItemName;
            DrawerItemImageId = drawerItemImageId;
            DrawerItemWhiteImageId = drawerItemWhiteImageId;
        }
        public string DrawerItemName { get; set; }
        public int DrawerItemImageId { get; set; }
        public int DrawerItemWhiteImageId { get; set; }
    }
}
