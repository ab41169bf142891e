/*
 * PlaySoundAction is declared here as an empty class.
 */
namespace BrinoLix.Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction
    {
    }
}
