/*
 * View models holding a color with its name, and a frame name, both set through constructors and
 * writable afterwards.
 */
namespace LanneTra.Droid.ViewModels
{
    public class ColorViewModel
    {
        public ColorViewModel(string color, string name)
        {
            Color = color;
            Name = name;
        }
        public string Name { get; set; }
        public string Color { get; set; }
    }

    public class FrameViewModel
    {
        public FrameViewModel(string name)
        {
            Name = name;
        }
        public string Name { get; set; }
    }
}
