// Stand-in for Ac.WpfControls: a number box with up and down buttons.
namespace Ac.WpfControls
{
    public class IntegerUpDown
    {
    }
}
