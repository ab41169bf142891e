/*
 * Names three regression kinds; Linear is first, so it is the default value.
 */
namespace BrinoLix.Utilities.Regression
{
    public enum RegressionType
    {
        Linear,
        Logarithmic,
        Power
    }
}
